namespace SupportTool.Displays
{
    partial class SystemExtendSetting
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.lblSystemExtend = new System.Windows.Forms.Label();
            this.lblSystemExtendNotes = new System.Windows.Forms.Label();
            this.rbExtOn = new SupportTool.Controls.BaseRadioButton();
            this.rbExtOff = new SupportTool.Controls.BaseRadioButton();
            this.SuspendLayout();
            // 
            // lblSystemExtend
            // 
            this.lblSystemExtend.AutoSize = true;
            this.lblSystemExtend.Location = new System.Drawing.Point(10, 106);
            this.lblSystemExtend.Name = "lblSystemExtend";
            this.lblSystemExtend.Size = new System.Drawing.Size(83, 12);
            this.lblSystemExtend.TabIndex = 1;
            this.lblSystemExtend.Text = "ｼｽﾃﾑ拡張設定";
            // 
            // lblSystemExtendNotes
            // 
            this.lblSystemExtendNotes.AutoSize = true;
            this.lblSystemExtendNotes.ForeColor = System.Drawing.Color.Red;
            this.lblSystemExtendNotes.Location = new System.Drawing.Point(10, 40);
            this.lblSystemExtendNotes.Name = "lblSystemExtendNotes";
            this.lblSystemExtendNotes.Size = new System.Drawing.Size(359, 36);
            this.lblSystemExtendNotes.TabIndex = 0;
            this.lblSystemExtendNotes.Text = "「ｼｽﾃﾑ拡張設定」は、ｼｽﾃﾑ共通の設定項目になります。\r\n「有効」から「無効」に変更することはできません。\r\nIX-MV,IX-DA,IX-BAを含む環" +
    "境では、「有効」に変更することはできません。";
            // 
            // rbExtOn
            // 
            this.rbExtOn.AutoSize = true;
            this.rbExtOn.BackColor = System.Drawing.Color.Transparent;
            this.rbExtOn.Checked = true;
            this.rbExtOn.KeyName = "";
            this.rbExtOn.Location = new System.Drawing.Point(210, 104);
            this.rbExtOn.Name = "rbExtOn";
            this.rbExtOn.Size = new System.Drawing.Size(47, 16);
            this.rbExtOn.TabIndex = 2;
            this.rbExtOn.TabStop = true;
            this.rbExtOn.Text = "有効";
            this.rbExtOn.UseVisualStyleBackColor = false;
            this.rbExtOn.Value = null;
            // 
            // rbExtOff
            // 
            this.rbExtOff.AutoSize = true;
            this.rbExtOff.BackColor = System.Drawing.Color.Transparent;
            this.rbExtOff.KeyName = "";
            this.rbExtOff.Location = new System.Drawing.Point(320, 104);
            this.rbExtOff.Name = "rbExtOff";
            this.rbExtOff.Size = new System.Drawing.Size(47, 16);
            this.rbExtOff.TabIndex = 3;
            this.rbExtOff.Text = "無効";
            this.rbExtOff.UseVisualStyleBackColor = false;
            this.rbExtOff.Value = null;
            // 
            // SystemExtendSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.ClientSize = new System.Drawing.Size(500, 170);
            this.ControlBox = false;
            this.Controls.Add(this.rbExtOff);
            this.Controls.Add(this.rbExtOn);
            this.Controls.Add(this.lblSystemExtendNotes);
            this.Controls.Add(this.lblSystemExtend);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "SystemExtendSetting";
            this.Text = "SystemExtendSetting";
            this.TransparencyKey = System.Drawing.SystemColors.Control;
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblSystemExtend;
        private System.Windows.Forms.Label lblSystemExtendNotes;
        public Controls.BaseRadioButton rbExtOn;
        public Controls.BaseRadioButton rbExtOff;
    }
}
