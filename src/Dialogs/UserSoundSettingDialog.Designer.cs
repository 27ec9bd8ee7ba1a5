namespace SupportTool.Dialogs
{
    partial class UserSoundSettingDialog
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
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.txtFile = new System.Windows.Forms.TextBox();
            this.btnRefer = new System.Windows.Forms.Button();
            this.lblSelectIndex = new System.Windows.Forms.Label();
            this.lblIndexNumber = new System.Windows.Forms.Label();
            this.numIndex = new System.Windows.Forms.NumericUpDown();
            this.lblNumberRange = new System.Windows.Forms.Label();
            this.lblSelectTerm = new System.Windows.Forms.Label();
            this.clbTerminal = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numIndex)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(456, 40);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(12, 64);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.TabIndex = 1;
            // 
            // txtFile
            // 
            this.txtFile.Location = new System.Drawing.Point(12, 84);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(350, 19);
            this.txtFile.TabIndex = 2;
            // 
            // btnRefer
            // 
            this.btnRefer.Location = new System.Drawing.Point(368, 81);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new System.Drawing.Size(100, 25);
            this.btnRefer.TabIndex = 3;
            this.btnRefer.Click += new System.EventHandler(this.btnRefer_Click);
            // 
            // lblSelectIndex
            // 
            this.lblSelectIndex.AutoSize = true;
            this.lblSelectIndex.Location = new System.Drawing.Point(12, 116);
            this.lblSelectIndex.Name = "lblSelectIndex";
            this.lblSelectIndex.TabIndex = 4;
            // 
            // lblIndexNumber
            // 
            this.lblIndexNumber.AutoSize = true;
            this.lblIndexNumber.Location = new System.Drawing.Point(12, 140);
            this.lblIndexNumber.Name = "lblIndexNumber";
            this.lblIndexNumber.TabIndex = 5;
            // 
            // numIndex
            // 
            this.numIndex.Location = new System.Drawing.Point(80, 137);
            this.numIndex.Name = "numIndex";
            this.numIndex.Size = new System.Drawing.Size(80, 19);
            this.numIndex.TabIndex = 6;
            // 
            // lblNumberRange
            // 
            this.lblNumberRange.AutoSize = true;
            this.lblNumberRange.Location = new System.Drawing.Point(168, 140);
            this.lblNumberRange.Name = "lblNumberRange";
            this.lblNumberRange.TabIndex = 7;
            // 
            // lblSelectTerm
            // 
            this.lblSelectTerm.AutoSize = true;
            this.lblSelectTerm.Location = new System.Drawing.Point(12, 170);
            this.lblSelectTerm.Name = "lblSelectTerm";
            this.lblSelectTerm.TabIndex = 8;
            // 
            // clbTerminal
            // 
            this.clbTerminal.CheckOnClick = true;
            this.clbTerminal.Location = new System.Drawing.Point(12, 190);
            this.clbTerminal.Name = "clbTerminal";
            this.clbTerminal.Size = new System.Drawing.Size(456, 200);
            this.clbTerminal.TabIndex = 9;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(262, 402);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 10;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(368, 402);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 11;
            // 
            // UserSoundSettingDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(480, 454);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.clbTerminal);
            this.Controls.Add(this.lblSelectTerm);
            this.Controls.Add(this.lblNumberRange);
            this.Controls.Add(this.numIndex);
            this.Controls.Add(this.lblIndexNumber);
            this.Controls.Add(this.lblSelectIndex);
            this.Controls.Add(this.btnRefer);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.lblTitle);
            this.Name = "UserSoundSettingDialog";
            ((System.ComponentModel.ISupportInitialize)(this.numIndex)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.TextBox txtFile;
        private System.Windows.Forms.Button btnRefer;
        private System.Windows.Forms.Label lblSelectIndex;
        private System.Windows.Forms.Label lblIndexNumber;
        private System.Windows.Forms.NumericUpDown numIndex;
        private System.Windows.Forms.Label lblNumberRange;
        private System.Windows.Forms.Label lblSelectTerm;
        private System.Windows.Forms.CheckedListBox clbTerminal;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
