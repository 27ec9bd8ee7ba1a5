namespace SupportTool.Controls
{
    partial class InterphoneDisplay
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            this.lblBaseUnit = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblLcdBrightness = new System.Windows.Forms.Label();
            this.lblNormalTimeStatusLed = new System.Windows.Forms.Label();
            this.plNormalTimeStatusLed = new System.Windows.Forms.Panel();
            this.rbLedOff = new SupportTool.Controls.BaseRadioButton();
            this.rbLedOn = new SupportTool.Controls.BaseRadioButton();
            this.lblNormalTimeStatusLedMark = new System.Windows.Forms.Label();
            this.lblTimeDisplayMark = new System.Windows.Forms.Label();
            this.lblTimeDisplay = new System.Windows.Forms.Label();
            this.lbl2DisplayPrimaryCamera = new System.Windows.Forms.Label();
            this.pl2DisplayPrimaryCamera = new System.Windows.Forms.Panel();
            this.rbIpCamera = new SupportTool.Controls.BaseRadioButton();
            this.rbIxTerminal = new SupportTool.Controls.BaseRadioButton();
            this.plAspectRatio = new System.Windows.Forms.Panel();
            this.rbAspectRatio16to9 = new SupportTool.Controls.BaseRadioButton();
            this.rbAspectRatio4to3 = new SupportTool.Controls.BaseRadioButton();
            this.lblPrimaryWideDisplay = new System.Windows.Forms.Label();
            this.lblKeyPadDisplay = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbKeyPadHide = new SupportTool.Controls.BaseRadioButton();
            this.rbKeyPadShow = new SupportTool.Controls.BaseRadioButton();
            this.cmbTimeDisplay = new SupportTool.Controls.BaseComboBox();
            this.cmbLcd = new SupportTool.Controls.BaseComboBox();
            this.plNormalTimeStatusLed.SuspendLayout();
            this.pl2DisplayPrimaryCamera.SuspendLayout();
            this.plAspectRatio.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblBaseUnit
            // 
            this.lblBaseUnit.AutoSize = true;
            this.lblBaseUnit.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblBaseUnit.ForeColor = System.Drawing.Color.Blue;
            this.lblBaseUnit.Location = new System.Drawing.Point(24, 20);
            this.lblBaseUnit.Name = "lblBaseUnit";
            this.lblBaseUnit.Size = new System.Drawing.Size(133, 19);
            this.lblBaseUnit.TabIndex = 1;
            this.lblBaseUnit.Text = "●ｲﾝﾀｰﾎﾝ表示";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1236;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1235, 238);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblLcdBrightness
            // 
            this.lblLcdBrightness.AutoSize = true;
            this.lblLcdBrightness.Location = new System.Drawing.Point(72, 54);
            this.lblLcdBrightness.Name = "lblLcdBrightness";
            this.lblLcdBrightness.Size = new System.Drawing.Size(106, 12);
            this.lblLcdBrightness.TabIndex = 2;
            this.lblLcdBrightness.Text = "画面表示明るさ設定";
            // 
            // lblNormalTimeStatusLed
            // 
            this.lblNormalTimeStatusLed.AutoSize = true;
            this.lblNormalTimeStatusLed.Location = new System.Drawing.Point(72, 182);
            this.lblNormalTimeStatusLed.Name = "lblNormalTimeStatusLed";
            this.lblNormalTimeStatusLed.Size = new System.Drawing.Size(120, 12);
            this.lblNormalTimeStatusLed.TabIndex = 11;
            this.lblNormalTimeStatusLed.Text = "正常時の状態表示LED";
            // 
            // plNormalTimeStatusLed
            // 
            this.plNormalTimeStatusLed.Controls.Add(this.rbLedOff);
            this.plNormalTimeStatusLed.Controls.Add(this.rbLedOn);
            this.plNormalTimeStatusLed.Location = new System.Drawing.Point(400, 173);
            this.plNormalTimeStatusLed.Name = "plNormalTimeStatusLed";
            this.plNormalTimeStatusLed.Size = new System.Drawing.Size(352, 26);
            this.plNormalTimeStatusLed.TabIndex = 13;
            // 
            // rbLedOff
            // 
            this.rbLedOff.AutoSize = true;
            this.rbLedOff.BackColor = System.Drawing.Color.Transparent;
            this.rbLedOff.KeyName = "";
            this.rbLedOff.Location = new System.Drawing.Point(192, 5);
            this.rbLedOff.Name = "rbLedOff";
            this.rbLedOff.Size = new System.Drawing.Size(81, 16);
            this.rbLedOff.TabIndex = 1;
            this.rbLedOff.Text = "消灯（OFF）";
            this.rbLedOff.UseVisualStyleBackColor = false;
            this.rbLedOff.Value = null;
            // 
            // rbLedOn
            // 
            this.rbLedOn.AutoSize = true;
            this.rbLedOn.BackColor = System.Drawing.Color.Transparent;
            this.rbLedOn.Checked = true;
            this.rbLedOn.KeyName = "";
            this.rbLedOn.Location = new System.Drawing.Point(5, 5);
            this.rbLedOn.Name = "rbLedOn";
            this.rbLedOn.Size = new System.Drawing.Size(75, 16);
            this.rbLedOn.TabIndex = 0;
            this.rbLedOn.TabStop = true;
            this.rbLedOn.Text = "点灯（ON）";
            this.rbLedOn.UseVisualStyleBackColor = false;
            this.rbLedOn.Value = null;
            // 
            // lblNormalTimeStatusLedMark
            // 
            this.lblNormalTimeStatusLedMark.AutoSize = true;
            this.lblNormalTimeStatusLedMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblNormalTimeStatusLedMark.ForeColor = System.Drawing.Color.Red;
            this.lblNormalTimeStatusLedMark.Location = new System.Drawing.Point(190, 182);
            this.lblNormalTimeStatusLedMark.Name = "lblNormalTimeStatusLedMark";
            this.lblNormalTimeStatusLedMark.Size = new System.Drawing.Size(17, 12);
            this.lblNormalTimeStatusLedMark.TabIndex = 12;
            this.lblNormalTimeStatusLedMark.Text = "◎";
            this.lblNormalTimeStatusLedMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeDisplayMark
            // 
            this.lblTimeDisplayMark.AutoSize = true;
            this.lblTimeDisplayMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblTimeDisplayMark.ForeColor = System.Drawing.Color.Red;
            this.lblTimeDisplayMark.Location = new System.Drawing.Point(125, 148);
            this.lblTimeDisplayMark.Name = "lblTimeDisplayMark";
            this.lblTimeDisplayMark.Size = new System.Drawing.Size(17, 12);
            this.lblTimeDisplayMark.TabIndex = 9;
            this.lblTimeDisplayMark.Text = "◎";
            this.lblTimeDisplayMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTimeDisplay
            // 
            this.lblTimeDisplay.AutoSize = true;
            this.lblTimeDisplay.Location = new System.Drawing.Point(72, 148);
            this.lblTimeDisplay.Name = "lblTimeDisplay";
            this.lblTimeDisplay.Size = new System.Drawing.Size(53, 12);
            this.lblTimeDisplay.TabIndex = 8;
            this.lblTimeDisplay.Text = "時刻表示";
            // 
            // lbl2DisplayPrimaryCamera
            // 
            this.lbl2DisplayPrimaryCamera.AutoSize = true;
            this.lbl2DisplayPrimaryCamera.Location = new System.Drawing.Point(72, 87);
            this.lbl2DisplayPrimaryCamera.Name = "lbl2DisplayPrimaryCamera";
            this.lbl2DisplayPrimaryCamera.Size = new System.Drawing.Size(96, 12);
            this.lbl2DisplayPrimaryCamera.TabIndex = 4;
            this.lbl2DisplayPrimaryCamera.Text = "2画面ﾌﾟﾗｲﾏﾘ映像";
            // 
            // pl2DisplayPrimaryCamera
            // 
            this.pl2DisplayPrimaryCamera.Controls.Add(this.rbIpCamera);
            this.pl2DisplayPrimaryCamera.Controls.Add(this.rbIxTerminal);
            this.pl2DisplayPrimaryCamera.Location = new System.Drawing.Point(400, 78);
            this.pl2DisplayPrimaryCamera.Name = "pl2DisplayPrimaryCamera";
            this.pl2DisplayPrimaryCamera.Size = new System.Drawing.Size(352, 26);
            this.pl2DisplayPrimaryCamera.TabIndex = 5;
            // 
            // rbIpCamera
            // 
            this.rbIpCamera.AutoSize = true;
            this.rbIpCamera.BackColor = System.Drawing.Color.Transparent;
            this.rbIpCamera.Checked = true;
            this.rbIpCamera.KeyName = "";
            this.rbIpCamera.Location = new System.Drawing.Point(192, 5);
            this.rbIpCamera.Name = "rbIpCamera";
            this.rbIpCamera.Size = new System.Drawing.Size(84, 16);
            this.rbIpCamera.TabIndex = 1;
            this.rbIpCamera.TabStop = true;
            this.rbIpCamera.Text = "ﾈｯﾄﾜｰｸｶﾒﾗ";
            this.rbIpCamera.UseVisualStyleBackColor = false;
            this.rbIpCamera.Value = null;
            // 
            // rbIxTerminal
            // 
            this.rbIxTerminal.AutoSize = true;
            this.rbIxTerminal.BackColor = System.Drawing.Color.Transparent;
            this.rbIxTerminal.KeyName = "";
            this.rbIxTerminal.Location = new System.Drawing.Point(5, 5);
            this.rbIxTerminal.Name = "rbIxTerminal";
            this.rbIxTerminal.Size = new System.Drawing.Size(57, 16);
            this.rbIxTerminal.TabIndex = 0;
            this.rbIxTerminal.Text = "IX端末";
            this.rbIxTerminal.UseVisualStyleBackColor = false;
            this.rbIxTerminal.Value = null;
            // 
            // plAspectRatio
            // 
            this.plAspectRatio.Controls.Add(this.rbAspectRatio16to9);
            this.plAspectRatio.Controls.Add(this.rbAspectRatio4to3);
            this.plAspectRatio.Location = new System.Drawing.Point(400, 110);
            this.plAspectRatio.Name = "plAspectRatio";
            this.plAspectRatio.Size = new System.Drawing.Size(352, 26);
            this.plAspectRatio.TabIndex = 7;
            // 
            // rbAspectRatio16to9
            // 
            this.rbAspectRatio16to9.AutoSize = true;
            this.rbAspectRatio16to9.BackColor = System.Drawing.Color.Transparent;
            this.rbAspectRatio16to9.Checked = true;
            this.rbAspectRatio16to9.KeyName = "";
            this.rbAspectRatio16to9.Location = new System.Drawing.Point(192, 5);
            this.rbAspectRatio16to9.Name = "rbAspectRatio16to9";
            this.rbAspectRatio16to9.Size = new System.Drawing.Size(43, 16);
            this.rbAspectRatio16to9.TabIndex = 1;
            this.rbAspectRatio16to9.TabStop = true;
            this.rbAspectRatio16to9.Text = "16:9";
            this.rbAspectRatio16to9.UseVisualStyleBackColor = false;
            this.rbAspectRatio16to9.Value = null;
            // 
            // rbAspectRatio4to3
            // 
            this.rbAspectRatio4to3.AutoSize = true;
            this.rbAspectRatio4to3.BackColor = System.Drawing.Color.Transparent;
            this.rbAspectRatio4to3.KeyName = "";
            this.rbAspectRatio4to3.Location = new System.Drawing.Point(5, 5);
            this.rbAspectRatio4to3.Name = "rbAspectRatio4to3";
            this.rbAspectRatio4to3.Size = new System.Drawing.Size(37, 16);
            this.rbAspectRatio4to3.TabIndex = 0;
            this.rbAspectRatio4to3.Text = "4:3";
            this.rbAspectRatio4to3.UseVisualStyleBackColor = false;
            this.rbAspectRatio4to3.Value = null;
            // 
            // lblPrimaryWideDisplay
            // 
            this.lblPrimaryWideDisplay.AutoSize = true;
            this.lblPrimaryWideDisplay.Location = new System.Drawing.Point(72, 117);
            this.lblPrimaryWideDisplay.Name = "lblPrimaryWideDisplay";
            this.lblPrimaryWideDisplay.Size = new System.Drawing.Size(113, 12);
            this.lblPrimaryWideDisplay.TabIndex = 6;
            this.lblPrimaryWideDisplay.Text = "ﾌﾟﾗｲﾏﾘ映像ﾜｲﾄﾞ表示";
            // 
            // lblKeyPadDisplay
            // 
            this.lblKeyPadDisplay.AutoSize = true;
            this.lblKeyPadDisplay.Location = new System.Drawing.Point(72, 212);
            this.lblKeyPadDisplay.Name = "lblKeyPadDisplay";
            this.lblKeyPadDisplay.Size = new System.Drawing.Size(71, 12);
            this.lblKeyPadDisplay.TabIndex = 14;
            this.lblKeyPadDisplay.Text = "ｷｰﾊﾟｯﾄﾞ表示";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbKeyPadHide);
            this.panel1.Controls.Add(this.rbKeyPadShow);
            this.panel1.Location = new System.Drawing.Point(400, 205);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(352, 26);
            this.panel1.TabIndex = 15;
            // 
            // rbKeyPadHide
            // 
            this.rbKeyPadHide.AutoSize = true;
            this.rbKeyPadHide.BackColor = System.Drawing.Color.Transparent;
            this.rbKeyPadHide.KeyName = "";
            this.rbKeyPadHide.Location = new System.Drawing.Point(192, 5);
            this.rbKeyPadHide.Name = "rbKeyPadHide";
            this.rbKeyPadHide.Size = new System.Drawing.Size(59, 16);
            this.rbKeyPadHide.TabIndex = 1;
            this.rbKeyPadHide.TabStop = true;
            this.rbKeyPadHide.Text = "非表示";
            this.rbKeyPadHide.UseVisualStyleBackColor = false;
            this.rbKeyPadHide.Value = null;
            // 
            // rbKeyPadShow
            // 
            this.rbKeyPadShow.AutoSize = true;
            this.rbKeyPadShow.BackColor = System.Drawing.Color.Transparent;
            this.rbKeyPadShow.KeyName = "";
            this.rbKeyPadShow.Location = new System.Drawing.Point(5, 5);
            this.rbKeyPadShow.Name = "rbKeyPadShow";
            this.rbKeyPadShow.Size = new System.Drawing.Size(47, 16);
            this.rbKeyPadShow.TabIndex = 0;
            this.rbKeyPadShow.TabStop = true;
            this.rbKeyPadShow.Text = "表示";
            this.rbKeyPadShow.UseVisualStyleBackColor = false;
            this.rbKeyPadShow.Value = null;
            // 
            // cmbTimeDisplay
            // 
            this.cmbTimeDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTimeDisplay.FormattingEnabled = true;
            this.cmbTimeDisplay.KeyName = "";
            this.cmbTimeDisplay.Location = new System.Drawing.Point(400, 145);
            this.cmbTimeDisplay.Name = "cmbTimeDisplay";
            this.cmbTimeDisplay.Size = new System.Drawing.Size(146, 20);
            this.cmbTimeDisplay.TabIndex = 10;
            // 
            // cmbLcd
            // 
            this.cmbLcd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLcd.FormattingEnabled = true;
            this.cmbLcd.KeyName = "";
            this.cmbLcd.Location = new System.Drawing.Point(400, 51);
            this.cmbLcd.Name = "cmbLcd";
            this.cmbLcd.Size = new System.Drawing.Size(146, 20);
            this.cmbLcd.TabIndex = 3;
            // 
            // InterphoneDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblKeyPadDisplay);
            this.Controls.Add(this.plAspectRatio);
            this.Controls.Add(this.lblPrimaryWideDisplay);
            this.Controls.Add(this.pl2DisplayPrimaryCamera);
            this.Controls.Add(this.lbl2DisplayPrimaryCamera);
            this.Controls.Add(this.cmbTimeDisplay);
            this.Controls.Add(this.lblTimeDisplayMark);
            this.Controls.Add(this.lblTimeDisplay);
            this.Controls.Add(this.lblNormalTimeStatusLedMark);
            this.Controls.Add(this.plNormalTimeStatusLed);
            this.Controls.Add(this.lblNormalTimeStatusLed);
            this.Controls.Add(this.cmbLcd);
            this.Controls.Add(this.lblLcdBrightness);
            this.Controls.Add(this.lblBaseUnit);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "InterphoneDisplay";
            this.Size = new System.Drawing.Size(1235, 238);
            this.plNormalTimeStatusLed.ResumeLayout(false);
            this.plNormalTimeStatusLed.PerformLayout();
            this.pl2DisplayPrimaryCamera.ResumeLayout(false);
            this.pl2DisplayPrimaryCamera.PerformLayout();
            this.plAspectRatio.ResumeLayout(false);
            this.plAspectRatio.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblBaseUnit;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblLcdBrightness;
        private System.Windows.Forms.Label lblNormalTimeStatusLed;
        private System.Windows.Forms.Panel plNormalTimeStatusLed;
        public BaseComboBox cmbLcd;
        public BaseRadioButton rbLedOff;
        public BaseRadioButton rbLedOn;
        private System.Windows.Forms.Label lblTimeDisplay;
        public BaseComboBox cmbTimeDisplay;
        private System.Windows.Forms.Label lbl2DisplayPrimaryCamera;
        private System.Windows.Forms.Panel pl2DisplayPrimaryCamera;
        public BaseRadioButton rbIxTerminal;
        private System.Windows.Forms.Panel plAspectRatio;
        public BaseRadioButton rbAspectRatio4to3;
        private System.Windows.Forms.Label lblPrimaryWideDisplay;
        public BaseRadioButton rbIpCamera;
        public BaseRadioButton rbAspectRatio16to9;
        private System.Windows.Forms.Label lblKeyPadDisplay;
        private System.Windows.Forms.Panel panel1;
        public BaseRadioButton rbKeyPadHide;
        public BaseRadioButton rbKeyPadShow;
        public System.Windows.Forms.Label lblNormalTimeStatusLedMark;
        public System.Windows.Forms.Label lblTimeDisplayMark;
    }
}
