namespace SupportTool.Dialogs
{
    partial class IPAddressAutoAllocation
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
            this.lblText1 = new System.Windows.Forms.Label();
            this.lblAddress = new System.Windows.Forms.Label();
            this.txtAddress = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblSubnet = new System.Windows.Forms.Label();
            this.txtSubnet = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblText2 = new System.Windows.Forms.Label();
            this.gdTerList = new SupportTool.Controls.BaseGrid();
            this.lblText3 = new System.Windows.Forms.Label();
            this.btnExe = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).BeginInit();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.Location = new System.Drawing.Point(13, 13);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(658, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(12, 66);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(660, 36);
            this.lblText1.TabIndex = 1;
            // 
            // lblAddress
            // 
            this.lblAddress.Location = new System.Drawing.Point(12, 108);
            this.lblAddress.Name = "lblAddress";
            this.lblAddress.Size = new System.Drawing.Size(200, 18);
            this.lblAddress.TabIndex = 2;
            // 
            // txtAddress
            // 
            this.txtAddress.KeyName = "";
            this.txtAddress.Location = new System.Drawing.Point(220, 105);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(260, 19);
            this.txtAddress.TabIndex = 3;
            // 
            // lblSubnet
            // 
            this.lblSubnet.Location = new System.Drawing.Point(12, 134);
            this.lblSubnet.Name = "lblSubnet";
            this.lblSubnet.Size = new System.Drawing.Size(200, 18);
            this.lblSubnet.TabIndex = 4;
            // 
            // txtSubnet
            // 
            this.txtSubnet.KeyName = "";
            this.txtSubnet.Location = new System.Drawing.Point(220, 131);
            this.txtSubnet.Name = "txtSubnet";
            this.txtSubnet.Size = new System.Drawing.Size(260, 19);
            this.txtSubnet.TabIndex = 5;
            // 
            // lblText2
            // 
            this.lblText2.Location = new System.Drawing.Point(12, 160);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(660, 30);
            this.lblText2.TabIndex = 6;
            // 
            // gdTerList
            // 
            this.gdTerList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdTerList.Rows.DefaultSize = 18;
            this.gdTerList.Location = new System.Drawing.Point(12, 192);
            this.gdTerList.Name = "gdTerList";
            this.gdTerList.Size = new System.Drawing.Size(660, 260);
            this.gdTerList.TabIndex = 7;
            // 
            // lblText3
            // 
            this.lblText3.Location = new System.Drawing.Point(12, 458);
            this.lblText3.Name = "lblText3";
            this.lblText3.Size = new System.Drawing.Size(660, 44);
            this.lblText3.TabIndex = 8;
            // 
            // btnExe
            // 
            this.btnExe.Location = new System.Drawing.Point(466, 508);
            this.btnExe.Name = "btnExe";
            this.btnExe.Size = new System.Drawing.Size(100, 40);
            this.btnExe.TabIndex = 9;
            this.btnExe.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(572, 508);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 10;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(684, 560);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(12, 12);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(660, 45);
            // 
            // IPAddressAutoAllocation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(684, 560);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.lblText3);
            this.Controls.Add(this.gdTerList);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.txtSubnet);
            this.Controls.Add(this.lblSubnet);
            this.Controls.Add(this.txtAddress);
            this.Controls.Add(this.lblAddress);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.shcTitle);
            this.Name = "IPAddressAutoAllocation";
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblAddress;
        private SupportTool.Controls.BaseTextBoxNoEdit txtAddress;
        private System.Windows.Forms.Label lblSubnet;
        private SupportTool.Controls.BaseTextBoxNoEdit txtSubnet;
        private System.Windows.Forms.Label lblText2;
        private SupportTool.Controls.BaseGrid gdTerList;
        private System.Windows.Forms.Label lblText3;
        private System.Windows.Forms.Button btnExe;
        private System.Windows.Forms.Button btnCancel;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
    }
}
