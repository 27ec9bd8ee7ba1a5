namespace SupportTool.Displays
{
    partial class ListFailureTerminalChange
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
            this.lblSettingList = new System.Windows.Forms.Label();
            this.gdSettingList = new SupportTool.Controls.BaseGrid();
            this.lblTerList = new System.Windows.Forms.Label();
            this.gdTerList = new SupportTool.Controls.BaseGrid();
            this.btnReSearch = new System.Windows.Forms.Button();
            this.btnExec = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.gdSettingList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTitle.Location = new System.Drawing.Point(14, 16);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(921, 45);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText1
            // 
            this.lblText1.AutoSize = true;
            this.lblText1.Location = new System.Drawing.Point(12, 72);
            this.lblText1.Name = "lblText1";
            this.lblText1.TabIndex = 1;
            // 
            // lblSettingList
            // 
            this.lblSettingList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblSettingList.Location = new System.Drawing.Point(14, 92);
            this.lblSettingList.Name = "lblSettingList";
            this.lblSettingList.Size = new System.Drawing.Size(921, 20);
            this.lblSettingList.TabIndex = 2;
            this.lblSettingList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdSettingList
            // 
            this.gdSettingList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdSettingList.Location = new System.Drawing.Point(14, 111);
            this.gdSettingList.Name = "gdSettingList";
            this.gdSettingList.Rows.DefaultSize = 18;
            this.gdSettingList.Size = new System.Drawing.Size(921, 220);
            this.gdSettingList.TabIndex = 3;
            // 
            // lblTerList
            // 
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Location = new System.Drawing.Point(14, 342);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(700, 20);
            this.lblTerList.TabIndex = 4;
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // gdTerList
            // 
            this.gdTerList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdTerList.Location = new System.Drawing.Point(14, 361);
            this.gdTerList.Name = "gdTerList";
            this.gdTerList.Rows.DefaultSize = 18;
            this.gdTerList.Size = new System.Drawing.Size(700, 180);
            this.gdTerList.TabIndex = 5;
            // 
            // btnReSearch
            // 
            this.btnReSearch.Location = new System.Drawing.Point(725, 361);
            this.btnReSearch.Name = "btnReSearch";
            this.btnReSearch.Size = new System.Drawing.Size(210, 40);
            this.btnReSearch.TabIndex = 6;
            this.btnReSearch.Click += new System.EventHandler(this.btnReSearch_Click);
            // 
            // btnExec
            // 
            this.btnExec.Location = new System.Drawing.Point(725, 501);
            this.btnExec.Name = "btnExec";
            this.btnExec.Size = new System.Drawing.Size(210, 40);
            this.btnExec.TabIndex = 7;
            this.btnExec.Click += new System.EventHandler(this.btnExec_Click);
            // 
            // ListFailureTerminalChange
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(950, 560);
            this.Controls.Add(this.btnExec);
            this.Controls.Add(this.btnReSearch);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdTerList);
            this.Controls.Add(this.lblSettingList);
            this.Controls.Add(this.gdSettingList);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Name = "ListFailureTerminalChange";
            this.Text = "ListFailureTerminalChange";
            ((System.ComponentModel.ISupportInitialize)(this.gdSettingList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblSettingList;
        private SupportTool.Controls.BaseGrid gdSettingList;
        private System.Windows.Forms.Label lblTerList;
        private SupportTool.Controls.BaseGrid gdTerList;
        private System.Windows.Forms.Button btnReSearch;
        private System.Windows.Forms.Button btnExec;
    }
}
