namespace SupportTool.Dialogs
{
    partial class ScheduleSelect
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
            this.lblList = new System.Windows.Forms.Label();
            this.clbWeek = new System.Windows.Forms.CheckedListBox();
            this.lblText2 = new System.Windows.Forms.Label();
            this.lblWeekly = new System.Windows.Forms.Label();
            this.nudWeeklyStart = new System.Windows.Forms.NumericUpDown();
            this.lblWeeklyTo = new System.Windows.Forms.Label();
            this.nudWeeklyEnd = new System.Windows.Forms.NumericUpDown();
            this.lblIndividual = new System.Windows.Forms.Label();
            this.nudIndiStart = new System.Windows.Forms.NumericUpDown();
            this.lblIndiTo = new System.Windows.Forms.Label();
            this.nudIndiEnd = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndiStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndiEnd)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(356, 40);
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblTitle.TabIndex = 0;
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(12, 60);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(356, 30);
            this.lblText1.TabIndex = 1;
            // 
            // lblList
            // 
            this.lblList.AutoSize = true;
            this.lblList.Location = new System.Drawing.Point(12, 94);
            this.lblList.Name = "lblList";
            this.lblList.TabIndex = 2;
            // 
            // clbWeek
            // 
            this.clbWeek.CheckOnClick = true;
            this.clbWeek.Location = new System.Drawing.Point(12, 112);
            this.clbWeek.Name = "clbWeek";
            this.clbWeek.Size = new System.Drawing.Size(160, 124);
            this.clbWeek.TabIndex = 3;
            // 
            // lblText2
            // 
            this.lblText2.Location = new System.Drawing.Point(12, 244);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(356, 20);
            this.lblText2.TabIndex = 4;
            // 
            // lblWeekly
            // 
            this.lblWeekly.Location = new System.Drawing.Point(12, 272);
            this.lblWeekly.Name = "lblWeekly";
            this.lblWeekly.Size = new System.Drawing.Size(142, 20);
            this.lblWeekly.TabIndex = 5;
            // 
            // nudWeeklyStart
            // 
            this.nudWeeklyStart.Location = new System.Drawing.Point(160, 270);
            this.nudWeeklyStart.Name = "nudWeeklyStart";
            this.nudWeeklyStart.Size = new System.Drawing.Size(60, 19);
            this.nudWeeklyStart.TabIndex = 6;
            // 
            // lblWeeklyTo
            // 
            this.lblWeeklyTo.Location = new System.Drawing.Point(226, 272);
            this.lblWeeklyTo.Name = "lblWeeklyTo";
            this.lblWeeklyTo.Size = new System.Drawing.Size(20, 20);
            this.lblWeeklyTo.Text = "～";
            this.lblWeeklyTo.TabIndex = 7;
            // 
            // nudWeeklyEnd
            // 
            this.nudWeeklyEnd.Location = new System.Drawing.Point(250, 270);
            this.nudWeeklyEnd.Name = "nudWeeklyEnd";
            this.nudWeeklyEnd.Size = new System.Drawing.Size(60, 19);
            this.nudWeeklyEnd.TabIndex = 8;
            // 
            // lblIndividual
            // 
            this.lblIndividual.Location = new System.Drawing.Point(12, 302);
            this.lblIndividual.Name = "lblIndividual";
            this.lblIndividual.Size = new System.Drawing.Size(142, 20);
            this.lblIndividual.TabIndex = 9;
            // 
            // nudIndiStart
            // 
            this.nudIndiStart.Location = new System.Drawing.Point(160, 300);
            this.nudIndiStart.Name = "nudIndiStart";
            this.nudIndiStart.Size = new System.Drawing.Size(60, 19);
            this.nudIndiStart.TabIndex = 10;
            // 
            // lblIndiTo
            // 
            this.lblIndiTo.Location = new System.Drawing.Point(226, 302);
            this.lblIndiTo.Name = "lblIndiTo";
            this.lblIndiTo.Size = new System.Drawing.Size(20, 20);
            this.lblIndiTo.Text = "～";
            this.lblIndiTo.TabIndex = 11;
            // 
            // nudIndiEnd
            // 
            this.nudIndiEnd.Location = new System.Drawing.Point(250, 300);
            this.nudIndiEnd.Name = "nudIndiEnd";
            this.nudIndiEnd.Size = new System.Drawing.Size(60, 19);
            this.nudIndiEnd.TabIndex = 12;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 344);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 40);
            this.btnOK.TabIndex = 13;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(268, 344);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 14;
            // 
            // ScheduleSelect
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(380, 396);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.nudIndiEnd);
            this.Controls.Add(this.lblIndiTo);
            this.Controls.Add(this.nudIndiStart);
            this.Controls.Add(this.lblIndividual);
            this.Controls.Add(this.nudWeeklyEnd);
            this.Controls.Add(this.lblWeeklyTo);
            this.Controls.Add(this.nudWeeklyStart);
            this.Controls.Add(this.lblWeekly);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.clbWeek);
            this.Controls.Add(this.lblList);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Name = "ScheduleSelect";
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudWeeklyEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndiStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudIndiEnd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblList;
        private System.Windows.Forms.CheckedListBox clbWeek;
        private System.Windows.Forms.Label lblText2;
        private System.Windows.Forms.Label lblWeekly;
        private System.Windows.Forms.NumericUpDown nudWeeklyStart;
        private System.Windows.Forms.Label lblWeeklyTo;
        private System.Windows.Forms.NumericUpDown nudWeeklyEnd;
        private System.Windows.Forms.Label lblIndividual;
        private System.Windows.Forms.NumericUpDown nudIndiStart;
        private System.Windows.Forms.Label lblIndiTo;
        private System.Windows.Forms.NumericUpDown nudIndiEnd;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.Button btnCancel;
    }
}
