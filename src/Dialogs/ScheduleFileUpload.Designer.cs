namespace SupportTool.Dialogs {
    partial class ScheduleFileUpload {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnScheduleFileUpload;
        private System.Windows.Forms.Label lblTerList;
        private SupportTool.Controls.BaseComboBoxNoEdit cmbDeviceType;
        private System.Windows.Forms.Label lblSelectKind;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllRelease;
        private SupportTool.Controls.BaseGrid gdUpload;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lblInputRequired;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleFileUpload));
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.btnScheduleFileUpload = new System.Windows.Forms.Button();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.lblSelectKind = new System.Windows.Forms.Label();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.gdUpload = new SupportTool.Controls.BaseGrid();
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdUpload)).BeginInit();
            this.SuspendLayout();
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(1157, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(1194, 515);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1155, 43);
            this.lblTitle.TabIndex = 1;
            this.lblTitle.Text = "設定ﾌｧｲﾙのｱｯﾌﾟﾛｰﾄﾞ";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Location = new System.Drawing.Point(12, 85);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(124, 12);
            this.lblSelect.TabIndex = 2;
            this.lblSelect.Text = "ｱｯﾌﾟﾛｰﾄﾞ対象機器選択";
            // 
            // lblTerList
            // 
            this.lblTerList.BackColor = System.Drawing.Color.AliceBlue;
            this.lblTerList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTerList.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTerList.Location = new System.Drawing.Point(14, 106);
            this.lblTerList.Name = "lblTerList";
            this.lblTerList.Size = new System.Drawing.Size(1142, 20);
            this.lblTerList.TabIndex = 3;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnScheduleFileUpload
            // 
            this.btnScheduleFileUpload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnScheduleFileUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnScheduleFileUpload.Location = new System.Drawing.Point(1010, 463);
            this.btnScheduleFileUpload.Name = "btnScheduleFileUpload";
            this.btnScheduleFileUpload.Size = new System.Drawing.Size(160, 40);
            this.btnScheduleFileUpload.TabIndex = 11;
            this.btnScheduleFileUpload.Text = "ｽｹｼﾞｭｰﾙ設定ﾌｧｲﾙ\nｱｯﾌﾟﾛｰﾄﾞ開始";
            this.btnScheduleFileUpload.UseVisualStyleBackColor = false;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDeviceType.BackColor = System.Drawing.Color.White;
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(14, 413);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 7;
            // 
            // lblSelectKind
            // 
            this.lblSelectKind.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSelectKind.AutoSize = true;
            this.lblSelectKind.Location = new System.Drawing.Point(12, 396);
            this.lblSelectKind.Name = "lblSelectKind";
            this.lblSelectKind.Size = new System.Drawing.Size(180, 12);
            this.lblSelectKind.TabIndex = 6;
            this.lblSelectKind.Text = "一括選択する機種を選択してください";
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(231, 411);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(163, 23);
            this.btnAllSelect.TabIndex = 8;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(394, 411);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(165, 23);
            this.btnAllRelease.TabIndex = 9;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // gdUpload
            // 
            this.gdUpload.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdUpload.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdUpload.AutoClipboard = true;
            this.gdUpload.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdUpload.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdUpload.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdUpload.Location = new System.Drawing.Point(14, 125);
            this.gdUpload.Name = "gdUpload";
            this.gdUpload.Rows.Count = 2;
            this.gdUpload.Rows.DefaultSize = 18;
            this.gdUpload.Rows.Fixed = 2;
            this.gdUpload.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdUpload.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdUpload.Size = new System.Drawing.Size(1162, 256);
            this.gdUpload.StyleInfo = resources.GetString("gdUpload.StyleInfo");
            this.gdUpload.TabIndex = 5;
            // 
            // btnReturn
            // 
            this.btnReturn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnReturn.BackColor = System.Drawing.Color.Transparent;
            this.btnReturn.Location = new System.Drawing.Point(844, 463);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(160, 40);
            this.btnReturn.TabIndex = 10;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = false;
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(1013, 112);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 4;
            this.lblInputRequired.Text = "label1";
            // 
            // ScheduleFileUpload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1194, 515);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblSelectKind);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.btnScheduleFileUpload);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdUpload);
            this.Controls.Add(this.shcTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ScheduleFileUpload";
            this.Text = "ScheduleFileUploadDisplay";
            ((System.ComponentModel.ISupportInitialize)(this.gdUpload)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
