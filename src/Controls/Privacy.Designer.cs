using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    partial class Privacy
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblPrivacySettingMain;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblPrivacySetting;
        private System.Windows.Forms.Panel plPrivacySetting;
        public BaseRadioButton rbPrivacySettingOff;
        public BaseRadioButton rbPrivacySettingOn;
        public System.Windows.Forms.Label lblPrivacySettingMark;
        public System.Windows.Forms.Label lblPrivacySettingNotes;

        /// <summary>
        /// 使用されているすべてのリソースをクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード
        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPrivacySettingMain = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblPrivacySetting = new System.Windows.Forms.Label();
            this.lblPrivacySettingMark = new System.Windows.Forms.Label();
            this.plPrivacySetting = new System.Windows.Forms.Panel();
            this.rbPrivacySettingOff = new SupportTool.Controls.BaseRadioButton();
            this.rbPrivacySettingOn = new SupportTool.Controls.BaseRadioButton();
            this.lblPrivacySettingNotes = new System.Windows.Forms.Label();
            this.plPrivacySetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPrivacySettingMain
            // 
            this.lblPrivacySettingMain.AutoSize = true;
            this.lblPrivacySettingMain.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPrivacySettingMain.ForeColor = System.Drawing.Color.Blue;
            this.lblPrivacySettingMain.Location = new System.Drawing.Point(24, 20);
            this.lblPrivacySettingMain.Name = "lblPrivacySettingMain";
            this.lblPrivacySettingMain.Size = new System.Drawing.Size(142, 19);
            this.lblPrivacySettingMain.TabIndex = 1;
            this.lblPrivacySettingMain.Text = "●ﾌﾟﾗｲﾊﾞｼｰ設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1240;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape1});
            this.shapeContainer1.Size = new System.Drawing.Size(1240, 104);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblPrivacySetting
            // 
            this.lblPrivacySetting.AutoSize = true;
            this.lblPrivacySetting.Location = new System.Drawing.Point(72, 54);
            this.lblPrivacySetting.Name = "lblPrivacySetting";
            this.lblPrivacySetting.Size = new System.Drawing.Size(79, 12);
            this.lblPrivacySetting.TabIndex = 2;
            this.lblPrivacySetting.Text = "ﾌﾟﾗｲﾊﾞｼｰ設定";
            // 
            // lblPrivacySettingMark
            // 
            this.lblPrivacySettingMark.AutoSize = true;
            this.lblPrivacySettingMark.ForeColor = System.Drawing.Color.Red;
            this.lblPrivacySettingMark.Location = new System.Drawing.Point(153, 55);
            this.lblPrivacySettingMark.Name = "lblPrivacySettingMark";
            this.lblPrivacySettingMark.Size = new System.Drawing.Size(17, 12);
            this.lblPrivacySettingMark.TabIndex = 3;
            this.lblPrivacySettingMark.Text = "◎";
            // 
            // plPrivacySetting
            // 
            this.plPrivacySetting.Controls.Add(this.rbPrivacySettingOff);
            this.plPrivacySetting.Controls.Add(this.rbPrivacySettingOn);
            this.plPrivacySetting.Location = new System.Drawing.Point(400, 45);
            this.plPrivacySetting.Name = "plPrivacySetting";
            this.plPrivacySetting.Size = new System.Drawing.Size(304, 30);
            this.plPrivacySetting.TabIndex = 4;
            // 
            // rbPrivacySettingOff
            // 
            this.rbPrivacySettingOff.AutoSize = true;
            this.rbPrivacySettingOff.BackColor = System.Drawing.Color.Transparent;
            this.rbPrivacySettingOff.KeyName = "";
            this.rbPrivacySettingOff.Location = new System.Drawing.Point(161, 7);
            this.rbPrivacySettingOff.Name = "rbPrivacySettingOff";
            this.rbPrivacySettingOff.Size = new System.Drawing.Size(52, 16);
            this.rbPrivacySettingOff.TabIndex = 1;
            this.rbPrivacySettingOff.Text = "しない";
            this.rbPrivacySettingOff.UseVisualStyleBackColor = false;
            this.rbPrivacySettingOff.Value = null;
            // 
            // rbPrivacySettingOn
            // 
            this.rbPrivacySettingOn.AutoSize = true;
            this.rbPrivacySettingOn.BackColor = System.Drawing.Color.Transparent;
            this.rbPrivacySettingOn.Checked = true;
            this.rbPrivacySettingOn.KeyName = "";
            this.rbPrivacySettingOn.Location = new System.Drawing.Point(8, 7);
            this.rbPrivacySettingOn.Name = "rbPrivacySettingOn";
            this.rbPrivacySettingOn.Size = new System.Drawing.Size(42, 16);
            this.rbPrivacySettingOn.TabIndex = 0;
            this.rbPrivacySettingOn.TabStop = true;
            this.rbPrivacySettingOn.Text = "する";
            this.rbPrivacySettingOn.UseVisualStyleBackColor = false;
            this.rbPrivacySettingOn.Value = null;
            // 
            // lblPrivacySettingNotes
            // 
            this.lblPrivacySettingNotes.AutoSize = true;
            this.lblPrivacySettingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblPrivacySettingNotes.Location = new System.Drawing.Point(74, 80);
            this.lblPrivacySettingNotes.Name = "lblPrivacySettingNotes";
            this.lblPrivacySettingNotes.Size = new System.Drawing.Size(121, 12);
            this.lblPrivacySettingNotes.TabIndex = 5;
            this.lblPrivacySettingNotes.Text = "lblPrivacySettingNotes";
            // 
            // Privacy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblPrivacySettingNotes);
            this.Controls.Add(this.plPrivacySetting);
            this.Controls.Add(this.lblPrivacySettingMark);
            this.Controls.Add(this.lblPrivacySetting);
            this.Controls.Add(this.lblPrivacySettingMain);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "Privacy";
            this.Size = new System.Drawing.Size(1240, 104);
            this.plPrivacySetting.ResumeLayout(false);
            this.plPrivacySetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
