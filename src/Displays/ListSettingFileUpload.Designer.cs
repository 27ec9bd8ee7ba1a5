namespace SupportTool.Displays
{
    partial class ListSettingFileUpload
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListSettingFileUpload));
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblSelect = new System.Windows.Forms.Label();
            this.lblTerList = new System.Windows.Forms.Label();
            this.btnSettingFileUpload = new System.Windows.Forms.Button();
            this.cmbDeviceType = new SupportTool.Controls.BaseComboBoxNoEdit();
            this.lblSelectKind = new System.Windows.Forms.Label();
            this.btnAllSelect = new System.Windows.Forms.Button();
            this.btnAllRelease = new System.Windows.Forms.Button();
            this.gdBase = new SupportTool.Controls.BaseGrid();
            this.btnReceiptImageFileUpload = new System.Windows.Forms.Button();
            this.btnSoundFileUpload = new System.Windows.Forms.Button();
            this.btnScheduleFileUpload = new System.Windows.Forms.Button();
            this.lblSelectFile = new System.Windows.Forms.Label();
            this.lblInputRequired = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).BeginInit();
            this.SuspendLayout();
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(14, 16);
            this.rctTitle.Name = "Rect2";
            this.rctTitle.Size = new System.Drawing.Size(921, 45);
            // 
            // shcTitle
            // 
            this.shcTitle.Location = new System.Drawing.Point(0, 0);
            this.shcTitle.Margin = new System.Windows.Forms.Padding(0);
            this.shcTitle.Name = "shcTitle";
            this.shcTitle.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.rctTitle});
            this.shcTitle.Size = new System.Drawing.Size(950, 560);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // lblTitle
            // 
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTitle.Location = new System.Drawing.Point(15, 17);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(917, 43);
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
            this.lblTerList.Size = new System.Drawing.Size(892, 20);
            this.lblTerList.TabIndex = 3;
            this.lblTerList.Text = "端末List";
            this.lblTerList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnSettingFileUpload
            // 
            this.btnSettingFileUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnSettingFileUpload.Location = new System.Drawing.Point(14, 499);
            this.btnSettingFileUpload.Name = "btnSettingFileUpload";
            this.btnSettingFileUpload.Size = new System.Drawing.Size(222, 40);
            this.btnSettingFileUpload.TabIndex = 11;
            this.btnSettingFileUpload.Text = "設定ﾌｧｲﾙ\nｱｯﾌﾟﾛｰﾄﾞ開始";
            this.btnSettingFileUpload.UseVisualStyleBackColor = false;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.BackColor = System.Drawing.Color.White;
            this.cmbDeviceType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.KeyName = "";
            this.cmbDeviceType.Location = new System.Drawing.Point(14, 438);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(216, 20);
            this.cmbDeviceType.TabIndex = 7;
            // 
            // lblSelectKind
            // 
            this.lblSelectKind.AutoSize = true;
            this.lblSelectKind.Location = new System.Drawing.Point(12, 420);
            this.lblSelectKind.Name = "lblSelectKind";
            this.lblSelectKind.Size = new System.Drawing.Size(180, 12);
            this.lblSelectKind.TabIndex = 6;
            this.lblSelectKind.Text = "一括選択する機種を選択してください";
            // 
            // btnAllSelect
            // 
            this.btnAllSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnAllSelect.Location = new System.Drawing.Point(233, 436);
            this.btnAllSelect.Name = "btnAllSelect";
            this.btnAllSelect.Size = new System.Drawing.Size(162, 25);
            this.btnAllSelect.TabIndex = 8;
            this.btnAllSelect.Text = "一括選択";
            this.btnAllSelect.UseVisualStyleBackColor = false;
            // 
            // btnAllRelease
            // 
            this.btnAllRelease.BackColor = System.Drawing.Color.Transparent;
            this.btnAllRelease.Location = new System.Drawing.Point(397, 436);
            this.btnAllRelease.Name = "btnAllRelease";
            this.btnAllRelease.Size = new System.Drawing.Size(165, 25);
            this.btnAllRelease.TabIndex = 9;
            this.btnAllRelease.Text = "一括解除";
            this.btnAllRelease.UseVisualStyleBackColor = false;
            // 
            // gdBase
            // 
            this.gdBase.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdBase.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdBase.AutoClipboard = true;
            this.gdBase.ColumnInfo = "0,0,0,0,0,90,Columns:";
            this.gdBase.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.gdBase.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdBase.Location = new System.Drawing.Point(14, 125);
            this.gdBase.Name = "gdBase";
            this.gdBase.Rows.Count = 2;
            this.gdBase.Rows.DefaultSize = 18;
            this.gdBase.Rows.Fixed = 2;
            this.gdBase.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.gdBase.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdBase.Size = new System.Drawing.Size(912, 286);
            this.gdBase.StyleInfo = resources.GetString("gdBase.StyleInfo");
            this.gdBase.TabIndex = 5;
            // 
            // btnReceiptImageFileUpload
            // 
            this.btnReceiptImageFileUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnReceiptImageFileUpload.Location = new System.Drawing.Point(479, 499);
            this.btnReceiptImageFileUpload.Name = "btnReceiptImageFileUpload";
            this.btnReceiptImageFileUpload.Size = new System.Drawing.Size(222, 40);
            this.btnReceiptImageFileUpload.TabIndex = 13;
            this.btnReceiptImageFileUpload.Text = "受付画像ﾌｧｲﾙ\nｱｯﾌﾟﾛｰﾄﾞ開始";
            this.btnReceiptImageFileUpload.UseVisualStyleBackColor = false;
            // 
            // btnSoundFileUpload
            // 
            this.btnSoundFileUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnSoundFileUpload.Location = new System.Drawing.Point(245, 499);
            this.btnSoundFileUpload.Name = "btnSoundFileUpload";
            this.btnSoundFileUpload.Size = new System.Drawing.Size(222, 40);
            this.btnSoundFileUpload.TabIndex = 12;
            this.btnSoundFileUpload.Text = "ｻｳﾝﾄﾞﾌｧｲﾙ\nｱｯﾌﾟﾛｰﾄﾞ開始";
            this.btnSoundFileUpload.UseVisualStyleBackColor = false;
            // 
            // btnScheduleFileUpload
            // 
            this.btnScheduleFileUpload.BackColor = System.Drawing.Color.Transparent;
            this.btnScheduleFileUpload.Location = new System.Drawing.Point(714, 499);
            this.btnScheduleFileUpload.Name = "btnScheduleFileUpload";
            this.btnScheduleFileUpload.Size = new System.Drawing.Size(222, 40);
            this.btnScheduleFileUpload.TabIndex = 14;
            this.btnScheduleFileUpload.Text = "ｽｹｼﾞｭｰﾙﾌｧｲﾙ\nｱｯﾌﾟﾛｰﾄﾞ開始";
            this.btnScheduleFileUpload.UseVisualStyleBackColor = false;
            // 
            // lblSelectFile
            // 
            this.lblSelectFile.AutoSize = true;
            this.lblSelectFile.Location = new System.Drawing.Point(12, 475);
            this.lblSelectFile.Name = "lblSelectFile";
            this.lblSelectFile.Size = new System.Drawing.Size(183, 12);
            this.lblSelectFile.TabIndex = 10;
            this.lblSelectFile.Text = "ｱｯﾌﾟﾛｰﾄﾞするﾌｧｲﾙを選択してください";
            // 
            // lblInputRequired
            // 
            this.lblInputRequired.AutoSize = true;
            this.lblInputRequired.BackColor = System.Drawing.Color.Transparent;
            this.lblInputRequired.ForeColor = System.Drawing.Color.Red;
            this.lblInputRequired.Location = new System.Drawing.Point(546, 112);
            this.lblInputRequired.Name = "lblInputRequired";
            this.lblInputRequired.Size = new System.Drawing.Size(35, 12);
            this.lblInputRequired.TabIndex = 4;
            this.lblInputRequired.Text = "label1";
            // 
            // ListSettingFileUpload
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 560);
            this.Controls.Add(this.lblInputRequired);
            this.Controls.Add(this.lblSelectFile);
            this.Controls.Add(this.btnScheduleFileUpload);
            this.Controls.Add(this.btnReceiptImageFileUpload);
            this.Controls.Add(this.btnSoundFileUpload);
            this.Controls.Add(this.btnAllRelease);
            this.Controls.Add(this.btnAllSelect);
            this.Controls.Add(this.lblSelectKind);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.btnSettingFileUpload);
            this.Controls.Add(this.lblSelect);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblTerList);
            this.Controls.Add(this.gdBase);
            this.Controls.Add(this.shcTitle);
            this.Name = "ListSettingFileUpload";
            this.Text = "ListSettingFileUpload";
            ((System.ComponentModel.ISupportInitialize)(this.gdBase)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblSelect;
        private System.Windows.Forms.Button btnSettingFileUpload;
        private System.Windows.Forms.Label lblTerList;
        private SupportTool.Controls.BaseComboBoxNoEdit cmbDeviceType;
        private System.Windows.Forms.Label lblSelectKind;
        private System.Windows.Forms.Button btnAllSelect;
        private System.Windows.Forms.Button btnAllRelease;
        private SupportTool.Controls.BaseGrid gdBase;
        private System.Windows.Forms.Button btnReceiptImageFileUpload;
        private System.Windows.Forms.Button btnSoundFileUpload;
        private System.Windows.Forms.Button btnScheduleFileUpload;
        private System.Windows.Forms.Label lblSelectFile;
        private System.Windows.Forms.Label lblInputRequired;
    }
}
