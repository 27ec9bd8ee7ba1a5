namespace SupportTool.Dialogs
{
    partial class SystemConfigInputDialog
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

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblExplain1 = new System.Windows.Forms.Label();
            this.btnInput = new System.Windows.Forms.Button();
            this.lblExplain2 = new System.Windows.Forms.Label();
            this.lblExplain3 = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(874, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblExplain1
            // 
            this.lblExplain1.Location = new System.Drawing.Point(32, 71);
            this.lblExplain1.Name = "lblExplain1";
            this.lblExplain1.Size = new System.Drawing.Size(840, 110);
            this.lblExplain1.TabIndex = 1;
            // 
            // btnInput
            // 
            this.btnInput.Location = new System.Drawing.Point(35, 189);
            this.btnInput.Name = "btnInput";
            this.btnInput.Size = new System.Drawing.Size(110, 40);
            this.btnInput.TabIndex = 2;
            this.btnInput.UseVisualStyleBackColor = true;
            // 
            // lblExplain2
            // 
            this.lblExplain2.Location = new System.Drawing.Point(32, 248);
            this.lblExplain2.Name = "lblExplain2";
            this.lblExplain2.Size = new System.Drawing.Size(840, 53);
            this.lblExplain2.TabIndex = 3;
            // 
            // lblExplain3
            // 
            this.lblExplain3.Location = new System.Drawing.Point(32, 320);
            this.lblExplain3.Name = "lblExplain3";
            this.lblExplain3.Size = new System.Drawing.Size(840, 160);
            this.lblExplain3.TabIndex = 4;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(580, 510);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(90, 40);
            this.btnReturn.TabIndex = 5;
            this.btnReturn.UseVisualStyleBackColor = true;
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(686, 510);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(90, 40);
            this.btnNext.TabIndex = 6;
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(900, 562);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(12, 12);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(876, 45);
            // 
            // SystemConfigInputDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(900, 562);
            this.Controls.Add(this.btnNext);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.lblExplain3);
            this.Controls.Add(this.lblExplain2);
            this.Controls.Add(this.btnInput);
            this.Controls.Add(this.lblExplain1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.shcTitle);
            this.Name = "SystemConfigInputDialog";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblExplain1;
        private System.Windows.Forms.Button btnInput;
        private System.Windows.Forms.Label lblExplain2;
        private System.Windows.Forms.Label lblExplain3;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
    }
}
