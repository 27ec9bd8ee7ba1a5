namespace SupportTool.Dialogs
{
    partial class ElectricKeySettingDialog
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
            this.lblText = new System.Windows.Forms.Label();
            this.btnRowPrev = new System.Windows.Forms.Button();
            this.btnRowNext = new System.Windows.Forms.Button();
            this.btnColPrev = new System.Windows.Forms.Button();
            this.btnColNext = new System.Windows.Forms.Button();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(958, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText
            // 
            this.lblText.Location = new System.Drawing.Point(12, 66);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(960, 24);
            this.lblText.TabIndex = 1;
            // 
            // btnRowPrev
            // 
            this.btnRowPrev.Location = new System.Drawing.Point(12, 94);
            this.btnRowPrev.Name = "btnRowPrev";
            this.btnRowPrev.Size = new System.Drawing.Size(150, 28);
            this.btnRowPrev.TabIndex = 2;
            this.btnRowPrev.UseVisualStyleBackColor = true;
            // 
            // btnRowNext
            // 
            this.btnRowNext.Location = new System.Drawing.Point(168, 94);
            this.btnRowNext.Name = "btnRowNext";
            this.btnRowNext.Size = new System.Drawing.Size(150, 28);
            this.btnRowNext.TabIndex = 3;
            this.btnRowNext.UseVisualStyleBackColor = true;
            // 
            // btnColPrev
            // 
            this.btnColPrev.Location = new System.Drawing.Point(666, 94);
            this.btnColPrev.Name = "btnColPrev";
            this.btnColPrev.Size = new System.Drawing.Size(150, 28);
            this.btnColPrev.TabIndex = 4;
            this.btnColPrev.UseVisualStyleBackColor = true;
            // 
            // btnColNext
            // 
            this.btnColNext.Location = new System.Drawing.Point(822, 94);
            this.btnColNext.Name = "btnColNext";
            this.btnColNext.Size = new System.Drawing.Size(150, 28);
            this.btnColNext.TabIndex = 5;
            this.btnColNext.UseVisualStyleBackColor = true;
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Location = new System.Drawing.Point(12, 128);
            this.gdBase.Name = "gdBase";
            this.gdBase.Size = new System.Drawing.Size(960, 470);
            this.gdBase.TabIndex = 6;
            // 
            // btnOk
            // 
            this.btnOk.Location = new System.Drawing.Point(766, 608);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(100, 40);
            this.btnOk.TabIndex = 7;
            this.btnOk.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(872, 608);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(984, 660);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(12, 12);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(960, 45);
            // 
            // ElectricKeySettingDialog
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(984, 660);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.btnColNext);
            this.Controls.Add(this.btnColPrev);
            this.Controls.Add(this.btnRowNext);
            this.Controls.Add(this.btnRowPrev);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.shcTitle);
            this.Name = "ElectricKeySettingDialog";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText;
        private System.Windows.Forms.Button btnRowPrev;
        private System.Windows.Forms.Button btnRowNext;
        private System.Windows.Forms.Button btnColPrev;
        private System.Windows.Forms.Button btnColNext;
        private SupportTool.Controls.BaseGrid gdBase;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Button btnCancel;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
    }
}
