namespace SupportTool.Dialogs
{
    partial class NetworkCameraEventRegistration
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
            this.lvCamera = new System.Windows.Forms.ListView();
            this.lblText3 = new System.Windows.Forms.Label();
            this.lvTerminal = new System.Windows.Forms.ListView();
            this.lblId = new System.Windows.Forms.Label();
            this.txtId = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.btnGet = new System.Windows.Forms.Button();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lvEvent = new System.Windows.Forms.ListView();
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
            // lvCamera
            // 
            this.lvCamera.FullRowSelect = true;
            this.lvCamera.HideSelection = false;
            this.lvCamera.Location = new System.Drawing.Point(12, 78);
            this.lvCamera.MultiSelect = false;
            this.lvCamera.Name = "lvCamera";
            this.lvCamera.Size = new System.Drawing.Size(310, 150);
            this.lvCamera.View = System.Windows.Forms.View.Details;
            // 
            // lblText3
            // 
            this.lblText3.AutoSize = true;
            this.lblText3.Location = new System.Drawing.Point(338, 60);
            this.lblText3.Name = "lblText3";
            // 
            // lvTerminal
            // 
            this.lvTerminal.FullRowSelect = true;
            this.lvTerminal.HideSelection = false;
            this.lvTerminal.Location = new System.Drawing.Point(338, 78);
            this.lvTerminal.MultiSelect = false;
            this.lvTerminal.Name = "lvTerminal";
            this.lvTerminal.Size = new System.Drawing.Size(310, 150);
            this.lvTerminal.View = System.Windows.Forms.View.Details;
            // 
            // lblId
            // 
            this.lblId.AutoSize = true;
            this.lblId.Location = new System.Drawing.Point(12, 238);
            this.lblId.Name = "lblId";
            // 
            // txtId
            // 
            this.txtId.Location = new System.Drawing.Point(90, 235);
            this.txtId.Name = "txtId";
            this.txtId.Size = new System.Drawing.Size(150, 19);
            // 
            // lblPassword
            // 
            this.lblPassword.AutoSize = true;
            this.lblPassword.Location = new System.Drawing.Point(260, 238);
            this.lblPassword.Name = "lblPassword";
            // 
            // txtPassword
            // 
            this.txtPassword.Location = new System.Drawing.Point(340, 235);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(150, 19);
            this.txtPassword.UseSystemPasswordChar = true;
            // 
            // btnGet
            // 
            this.btnGet.Location = new System.Drawing.Point(500, 232);
            this.btnGet.Name = "btnGet";
            this.btnGet.Size = new System.Drawing.Size(148, 25);
            this.btnGet.Click += new System.EventHandler(this.btnGet_Click);
            // 
            // lblText2
            // 
            this.lblText2.AutoSize = true;
            this.lblText2.Location = new System.Drawing.Point(12, 268);
            this.lblText2.Name = "lblText2";
            // 
            // lvEvent
            // 
            this.lvEvent.CheckBoxes = true;
            this.lvEvent.FullRowSelect = true;
            this.lvEvent.HideSelection = false;
            this.lvEvent.Location = new System.Drawing.Point(12, 286);
            this.lvEvent.MultiSelect = false;
            this.lvEvent.Name = "lvEvent";
            this.lvEvent.Size = new System.Drawing.Size(636, 180);
            this.lvEvent.View = System.Windows.Forms.View.Details;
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
            // NetworkCameraEventRegistration
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(660, 530);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lvEvent);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.btnGet);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtId);
            this.Controls.Add(this.lblId);
            this.Controls.Add(this.lvTerminal);
            this.Controls.Add(this.lblText3);
            this.Controls.Add(this.lvCamera);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Name = "NetworkCameraEventRegistration";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.ListView lvCamera;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.ListView lvTerminal;
        private System.Windows.Forms.Label lblId;
        private System.Windows.Forms.TextBox txtId;
        private System.Windows.Forms.Label lblPassword;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Button btnGet;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.ListView lvEvent;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
