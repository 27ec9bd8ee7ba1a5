namespace SupportTool.Displays
{
    partial class SuperVisionFileOutput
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SuperVisionFileOutput));
            this.lblSetting = new System.Windows.Forms.Label();
            this.rctTitle = new Microsoft.VisualBasic.PowerPacks.RectangleShape();
            this.shcTitle = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.btnExe = new System.Windows.Forms.Button();
            this.lblFileOutput = new System.Windows.Forms.Label();
            this.btnDirectorySelect = new System.Windows.Forms.Button();
            this.txtFile = new SupportTool.Controls.BaseTextBoxNoEdit();
            this.SuspendLayout();
            // 
            // lblSetting
            // 
            this.lblSetting.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSetting.Location = new System.Drawing.Point(14, 11);
            this.lblSetting.Name = "lblSetting";
            this.lblSetting.Size = new System.Drawing.Size(917, 43);
            this.lblSetting.TabIndex = 1;
            this.lblSetting.Text = "SupervisionTool設定ﾌｧｲﾙの出力";
            this.lblSetting.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rctTitle
            // 
            this.rctTitle.BorderColor = System.Drawing.Color.DarkOrange;
            this.rctTitle.BorderWidth = 2;
            this.rctTitle.Location = new System.Drawing.Point(13, 10);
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
            this.shcTitle.Size = new System.Drawing.Size(950, 337);
            this.shcTitle.TabIndex = 0;
            this.shcTitle.TabStop = false;
            // 
            // btnExe
            // 
            this.btnExe.BackColor = System.Drawing.Color.Transparent;
            this.btnExe.Location = new System.Drawing.Point(835, 261);
            this.btnExe.Name = "btnExe";
            this.btnExe.Size = new System.Drawing.Size(100, 40);
            this.btnExe.TabIndex = 5;
            this.btnExe.Text = "ﾌｧｲﾙ出力";
            this.btnExe.UseVisualStyleBackColor = false;
            // 
            // lblFileOutput
            // 
            this.lblFileOutput.AutoSize = true;
            this.lblFileOutput.Font = new System.Drawing.Font("MS UI Gothic", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblFileOutput.Location = new System.Drawing.Point(33, 95);
            this.lblFileOutput.Name = "lblFileOutput";
            this.lblFileOutput.Size = new System.Drawing.Size(291, 30);
            this.lblFileOutput.TabIndex = 2;
            this.lblFileOutput.Text = "SupervisionTool設定ファイルを出力します。\nファイルを出力するディレクトリを設定してください。";
            // 
            // btnDirectorySelect
            // 
            this.btnDirectorySelect.BackColor = System.Drawing.Color.Transparent;
            this.btnDirectorySelect.Location = new System.Drawing.Point(764, 166);
            this.btnDirectorySelect.Name = "btnDirectorySelect";
            this.btnDirectorySelect.Size = new System.Drawing.Size(75, 23);
            this.btnDirectorySelect.TabIndex = 4;
            this.btnDirectorySelect.Text = "参照";
            this.btnDirectorySelect.UseVisualStyleBackColor = false;
            // 
            // txtFile
            // 
            this.txtFile.InputMask = "";
            this.txtFile.KeyName = "";
            this.txtFile.Location = new System.Drawing.Point(36, 168);
            this.txtFile.Name = "txtFile";
            this.txtFile.ReadOnly = true;
            this.txtFile.Size = new System.Drawing.Size(713, 19);
            this.txtFile.TabIndex = 3;
            this.txtFile.TabStop = false;
            // 
            // SuperVisionFileOutput
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(950, 337);
            this.Controls.Add(this.txtFile);
            this.Controls.Add(this.btnDirectorySelect);
            this.Controls.Add(this.lblFileOutput);
            this.Controls.Add(this.btnExe);
            this.Controls.Add(this.lblSetting);
            this.Controls.Add(this.shcTitle);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "SuperVisionFileOutput";
            this.Text = "SuperVisionFileOutput";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSetting;
        private Microsoft.VisualBasic.PowerPacks.RectangleShape rctTitle;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shcTitle;
        private System.Windows.Forms.Button btnExe;
        private System.Windows.Forms.Label lblFileOutput;
        private System.Windows.Forms.Button btnDirectorySelect;
        private SupportTool.Controls.BaseTextBoxNoEdit txtFile;
    }
}
