namespace SupportTool.Displays
{
    partial class ListSetting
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSetting));
            this.gdSysConf = new SupportTool.Controls.SystemConfigGrid();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdSysConf)).BeginInit();
            this.SuspendLayout();
            // 
            // gdSysConf
            // 
            this.gdSysConf.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdSysConf.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdSysConf.AutoClipboard = true;
            this.gdSysConf.ColumnInfo = "10,1,0,0,0,90,Columns:0{Style:\"BackColor:AliceBlue;\";}\t";
            this.gdSysConf.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gdSysConf.DrawMode = C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw;
            this.gdSysConf.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdSysConf.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdSysConf.Location = new System.Drawing.Point(0, 0);
            this.gdSysConf.Name = "gdSysConf";
            this.gdSysConf.Rows.Count = 5;
            this.gdSysConf.Rows.DefaultSize = 18;
            this.gdSysConf.Rows.Fixed = 5;
            this.gdSysConf.ShowThemedHeaders = C1.Win.C1FlexGrid.ShowThemedHeadersEnum.Columns;
            this.gdSysConf.Size = new System.Drawing.Size(1029, 670);
            this.gdSysConf.StyleInfo = resources.GetString("gdSysConf.StyleInfo");
            this.gdSysConf.TabIndex = 1;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(903, 9);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(111, 12);
            this.lblInputRequired.TabIndex = 0;
            this.lblInputRequired.Text = "赤字は入力必須項目";
            // 
            // ListSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(1029, 670);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.gdSysConf);
            this.Name = "ListSetting";
            ((System.ComponentModel.ISupportInitialize)(this.gdSysConf)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblInputRequired;
        private SupportTool.Controls.SystemConfigGrid gdSysConf;
    }
}
