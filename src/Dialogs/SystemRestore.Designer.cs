namespace SupportTool.Dialogs
{
    partial class SystemRestore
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
            this.lblSysName = new System.Windows.Forms.Label();
            this.txtSysName = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.lblTrans = new System.Windows.Forms.Label();
            this.cmbTrans = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.btnSearch = new System.Windows.Forms.Button();
            this.lblText2 = new System.Windows.Forms.Label();
            this.gdTerList = new SupportTool.Controls.BaseGrid();
            this.lblNotes = new System.Windows.Forms.Label();
            this.btnRestore = new System.Windows.Forms.Button();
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
            this.lblTitle.Size = new System.Drawing.Size(858, 43);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblText1
            // 
            this.lblText1.Location = new System.Drawing.Point(12, 66);
            this.lblText1.Name = "lblText1";
            this.lblText1.Size = new System.Drawing.Size(860, 36);
            this.lblText1.TabIndex = 1;
            // 
            // lblSysName
            // 
            this.lblSysName.Location = new System.Drawing.Point(12, 108);
            this.lblSysName.Name = "lblSysName";
            this.lblSysName.Size = new System.Drawing.Size(150, 18);
            this.lblSysName.TabIndex = 2;
            // 
            // txtSysName
            // 
            this.txtSysName.KeyName = "";
            this.txtSysName.Location = new System.Drawing.Point(170, 105);
            this.txtSysName.Name = "txtSysName";
            this.txtSysName.Size = new System.Drawing.Size(260, 19);
            this.txtSysName.TabIndex = 3;
            // 
            // lblTrans
            // 
            this.lblTrans.Location = new System.Drawing.Point(450, 108);
            this.lblTrans.Name = "lblTrans";
            this.lblTrans.Size = new System.Drawing.Size(150, 18);
            this.lblTrans.TabIndex = 4;
            // 
            // cmbTrans
            // 
            this.cmbTrans.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTrans.KeyName = "";
            this.cmbTrans.Location = new System.Drawing.Point(610, 105);
            this.cmbTrans.Name = "cmbTrans";
            this.cmbTrans.Size = new System.Drawing.Size(120, 20);
            this.cmbTrans.TabIndex = 5;
            // 
            // btnSearch
            // 
            this.btnSearch.Location = new System.Drawing.Point(752, 100);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(120, 30);
            this.btnSearch.TabIndex = 6;
            this.btnSearch.UseVisualStyleBackColor = true;
            // 
            // lblText2
            // 
            this.lblText2.Location = new System.Drawing.Point(12, 138);
            this.lblText2.Name = "lblText2";
            this.lblText2.Size = new System.Drawing.Size(860, 24);
            this.lblText2.TabIndex = 7;
            // 
            // gdTerList
            // 
            this.gdTerList.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdTerList.Rows.DefaultSize = 18;
            this.gdTerList.Location = new System.Drawing.Point(12, 164);
            this.gdTerList.Name = "gdTerList";
            this.gdTerList.Size = new System.Drawing.Size(860, 370);
            this.gdTerList.TabIndex = 8;
            // 
            // lblNotes
            // 
            this.lblNotes.Location = new System.Drawing.Point(12, 540);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new System.Drawing.Size(860, 40);
            this.lblNotes.TabIndex = 9;
            // 
            // btnRestore
            // 
            this.btnRestore.Location = new System.Drawing.Point(646, 588);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.Size = new System.Drawing.Size(120, 40);
            this.btnRestore.TabIndex = 10;
            this.btnRestore.UseVisualStyleBackColor = true;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(772, 588);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 40);
            this.btnCancel.TabIndex = 11;
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(884, 640);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(12, 12);
            this.rctTitle.Name = "rctTitle";
            this.rctTitle.Size = new System.Drawing.Size(860, 45);
            // 
            // SystemRestore
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(884, 640);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnRestore);
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.gdTerList);
            this.Controls.Add(this.lblText2);
            this.Controls.Add(this.btnSearch);
            this.Controls.Add(this.cmbTrans);
            this.Controls.Add(this.lblTrans);
            this.Controls.Add(this.txtSysName);
            this.Controls.Add(this.lblSysName);
            this.Controls.Add(this.lblText1);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.shcTitle);
            this.Name = "SystemRestore";
            ((System.ComponentModel.ISupportInitialize)(this.gdTerList)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblText1;
        private System.Windows.Forms.Label lblSysName;
        private SupportTool.Controls.BaseTextBoxNoEdit txtSysName;
        private System.Windows.Forms.Label lblTrans;
        private SupportTool.Controls.BaseComboBoxNoEdit cmbTrans;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Label lblText2;
        private SupportTool.Controls.BaseGrid gdTerList;
        private System.Windows.Forms.Label lblNotes;
        private System.Windows.Forms.Button btnRestore;
        private System.Windows.Forms.Button btnCancel;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
    }
}
