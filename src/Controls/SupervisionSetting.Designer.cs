namespace SupportTool.Controls
{
    partial class SupervisionSetting
    {
        /** @brief Required designer variable. */
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblSupervisionSetting;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel plLineSetting;
        public BaseComboBox cmbLineDay;
        public BaseComboBox cmbLineInterval;
        private System.Windows.Forms.Panel plListStartTime;
        private System.Windows.Forms.Label lblLineStartMinute;
        private System.Windows.Forms.Label lblLineStartHour;
        public BaseComboBox cmbLineStartMinute;
        public BaseComboBox cmbLineStartHour;
        private System.Windows.Forms.Panel plFailureStartTime;
        private System.Windows.Forms.Label lblFailureStartMinute;
        private System.Windows.Forms.Label lblFailureStartHour;
        public BaseComboBox cmbFailureStartMinute;
        public BaseComboBox cmbFailureStartHour;
        private System.Windows.Forms.Panel plFailureSetting;
        public BaseComboBox cmbFailureDay;
        public BaseComboBox cmbFailureInterval;
        public System.Windows.Forms.Label lblLineSetting;
        public System.Windows.Forms.Label lblLineStartTime;
        public System.Windows.Forms.Label lblFailureStartTime;
        public System.Windows.Forms.Label lblFailureSetting;
        private System.Windows.Forms.Label lblLineStartTimeNotes;
        private System.Windows.Forms.Label lblFailureStartTimeNotes;
        private System.Windows.Forms.Label lblLineSettingNotes;
        private System.Windows.Forms.Label lblFailureSettingNotes;

        /**
        *************************************************************************************
        * @brief Release resources used.
        * @param kind of resources(true : to release)
        * @return none
        * @attention none
        * @note none
        *************************************************************************************
        */
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /**
        *************************************************************************************
        * @brief Required method for designer support - do not modify
        *                           the contents of this method with the code editor.
        * @return none
        * @attention none
        * @note none
        *************************************************************************************
        */
        private void InitializeComponent()
        {
            this.lblSupervisionSetting = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblLineSetting = new System.Windows.Forms.Label();
            this.plLineSetting = new System.Windows.Forms.Panel();
            this.cmbLineDay = new SupportTool.Controls.BaseComboBox();
            this.cmbLineInterval = new SupportTool.Controls.BaseComboBox();
            this.lblLineStartTime = new System.Windows.Forms.Label();
            this.plListStartTime = new System.Windows.Forms.Panel();
            this.lblLineStartMinute = new System.Windows.Forms.Label();
            this.lblLineStartHour = new System.Windows.Forms.Label();
            this.cmbLineStartMinute = new SupportTool.Controls.BaseComboBox();
            this.cmbLineStartHour = new SupportTool.Controls.BaseComboBox();
            this.plFailureStartTime = new System.Windows.Forms.Panel();
            this.lblFailureStartMinute = new System.Windows.Forms.Label();
            this.lblFailureStartHour = new System.Windows.Forms.Label();
            this.cmbFailureStartMinute = new SupportTool.Controls.BaseComboBox();
            this.cmbFailureStartHour = new SupportTool.Controls.BaseComboBox();
            this.lblFailureStartTime = new System.Windows.Forms.Label();
            this.plFailureSetting = new System.Windows.Forms.Panel();
            this.cmbFailureDay = new SupportTool.Controls.BaseComboBox();
            this.cmbFailureInterval = new SupportTool.Controls.BaseComboBox();
            this.lblFailureSetting = new System.Windows.Forms.Label();
            this.lblLineStartTimeNotes = new System.Windows.Forms.Label();
            this.lblFailureStartTimeNotes = new System.Windows.Forms.Label();
            this.lblLineSettingNotes = new System.Windows.Forms.Label();
            this.lblFailureSettingNotes = new System.Windows.Forms.Label();
            this.plLineSetting.SuspendLayout();
            this.plListStartTime.SuspendLayout();
            this.plFailureStartTime.SuspendLayout();
            this.plFailureSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblSupervisionSetting
            // 
            this.lblSupervisionSetting.AutoSize = true;
            this.lblSupervisionSetting.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblSupervisionSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblSupervisionSetting.Location = new System.Drawing.Point(24, 20);
            this.lblSupervisionSetting.Name = "lblSupervisionSetting";
            this.lblSupervisionSetting.Size = new System.Drawing.Size(104, 19);
            this.lblSupervisionSetting.TabIndex = 1;
            this.lblSupervisionSetting.Text = "●監視設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1239;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1237, 215);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblLineSetting
            // 
            this.lblLineSetting.AutoSize = true;
            this.lblLineSetting.Location = new System.Drawing.Point(72, 51);
            this.lblLineSetting.Name = "lblLineSetting";
            this.lblLineSetting.Size = new System.Drawing.Size(98, 12);
            this.lblLineSetting.TabIndex = 2;
            this.lblLineSetting.Text = "自動ﾗｲﾝ監視設定";
            // 
            // plLineSetting
            // 
            this.plLineSetting.Controls.Add(this.cmbLineDay);
            this.plLineSetting.Controls.Add(this.cmbLineInterval);
            this.plLineSetting.Location = new System.Drawing.Point(400, 45);
            this.plLineSetting.Name = "plLineSetting";
            this.plLineSetting.Size = new System.Drawing.Size(335, 33);
            this.plLineSetting.TabIndex = 3;
            // 
            // cmbLineDay
            // 
            this.cmbLineDay.BackColor = System.Drawing.Color.White;
            this.cmbLineDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineDay.FormattingEnabled = true;
            this.cmbLineDay.KeyName = "";
            this.cmbLineDay.Location = new System.Drawing.Point(179, 3);
            this.cmbLineDay.Name = "cmbLineDay";
            this.cmbLineDay.Size = new System.Drawing.Size(121, 20);
            this.cmbLineDay.TabIndex = 1;
            // 
            // cmbLineInterval
            // 
            this.cmbLineInterval.BackColor = System.Drawing.Color.White;
            this.cmbLineInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineInterval.FormattingEnabled = true;
            this.cmbLineInterval.KeyName = "";
            this.cmbLineInterval.Location = new System.Drawing.Point(4, 3);
            this.cmbLineInterval.Name = "cmbLineInterval";
            this.cmbLineInterval.Size = new System.Drawing.Size(121, 20);
            this.cmbLineInterval.TabIndex = 0;
            // 
            // lblLineStartTime
            // 
            this.lblLineStartTime.AutoSize = true;
            this.lblLineStartTime.Location = new System.Drawing.Point(72, 94);
            this.lblLineStartTime.Name = "lblLineStartTime";
            this.lblLineStartTime.Size = new System.Drawing.Size(122, 12);
            this.lblLineStartTime.TabIndex = 5;
            this.lblLineStartTime.Text = "自動ﾗｲﾝ監視開始時間";
            // 
            // plListStartTime
            // 
            this.plListStartTime.Controls.Add(this.lblLineStartMinute);
            this.plListStartTime.Controls.Add(this.lblLineStartHour);
            this.plListStartTime.Controls.Add(this.cmbLineStartMinute);
            this.plListStartTime.Controls.Add(this.cmbLineStartHour);
            this.plListStartTime.Location = new System.Drawing.Point(400, 83);
            this.plListStartTime.Name = "plListStartTime";
            this.plListStartTime.Size = new System.Drawing.Size(335, 33);
            this.plListStartTime.TabIndex = 6;
            // 
            // lblLineStartMinute
            // 
            this.lblLineStartMinute.AutoSize = true;
            this.lblLineStartMinute.Location = new System.Drawing.Point(250, 11);
            this.lblLineStartMinute.Name = "lblLineStartMinute";
            this.lblLineStartMinute.Size = new System.Drawing.Size(17, 12);
            this.lblLineStartMinute.TabIndex = 3;
            this.lblLineStartMinute.Text = "分";
            // 
            // lblLineStartHour
            // 
            this.lblLineStartHour.AutoSize = true;
            this.lblLineStartHour.Location = new System.Drawing.Point(75, 11);
            this.lblLineStartHour.Name = "lblLineStartHour";
            this.lblLineStartHour.Size = new System.Drawing.Size(17, 12);
            this.lblLineStartHour.TabIndex = 1;
            this.lblLineStartHour.Text = "時";
            // 
            // cmbLineStartMinute
            // 
            this.cmbLineStartMinute.BackColor = System.Drawing.Color.White;
            this.cmbLineStartMinute.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineStartMinute.FormattingEnabled = true;
            this.cmbLineStartMinute.KeyName = "";
            this.cmbLineStartMinute.Location = new System.Drawing.Point(179, 4);
            this.cmbLineStartMinute.Name = "cmbLineStartMinute";
            this.cmbLineStartMinute.Size = new System.Drawing.Size(64, 20);
            this.cmbLineStartMinute.TabIndex = 2;
            // 
            // cmbLineStartHour
            // 
            this.cmbLineStartHour.BackColor = System.Drawing.Color.White;
            this.cmbLineStartHour.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbLineStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbLineStartHour.FormattingEnabled = true;
            this.cmbLineStartHour.KeyName = "";
            this.cmbLineStartHour.Location = new System.Drawing.Point(4, 4);
            this.cmbLineStartHour.Name = "cmbLineStartHour";
            this.cmbLineStartHour.Size = new System.Drawing.Size(64, 20);
            this.cmbLineStartHour.TabIndex = 0;
            // 
            // plFailureStartTime
            // 
            this.plFailureStartTime.Controls.Add(this.lblFailureStartMinute);
            this.plFailureStartTime.Controls.Add(this.lblFailureStartHour);
            this.plFailureStartTime.Controls.Add(this.cmbFailureStartMinute);
            this.plFailureStartTime.Controls.Add(this.cmbFailureStartHour);
            this.plFailureStartTime.Location = new System.Drawing.Point(400, 161);
            this.plFailureStartTime.Name = "plFailureStartTime";
            this.plFailureStartTime.Size = new System.Drawing.Size(335, 33);
            this.plFailureStartTime.TabIndex = 12;
            // 
            // lblFailureStartMinute
            // 
            this.lblFailureStartMinute.AutoSize = true;
            this.lblFailureStartMinute.Location = new System.Drawing.Point(250, 11);
            this.lblFailureStartMinute.Name = "lblFailureStartMinute";
            this.lblFailureStartMinute.Size = new System.Drawing.Size(17, 12);
            this.lblFailureStartMinute.TabIndex = 3;
            this.lblFailureStartMinute.Text = "分";
            // 
            // lblFailureStartHour
            // 
            this.lblFailureStartHour.AutoSize = true;
            this.lblFailureStartHour.Location = new System.Drawing.Point(75, 11);
            this.lblFailureStartHour.Name = "lblFailureStartHour";
            this.lblFailureStartHour.Size = new System.Drawing.Size(17, 12);
            this.lblFailureStartHour.TabIndex = 1;
            this.lblFailureStartHour.Text = "時";
            // 
            // cmbFailureStartMinute
            // 
            this.cmbFailureStartMinute.BackColor = System.Drawing.Color.White;
            this.cmbFailureStartMinute.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFailureStartMinute.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFailureStartMinute.FormattingEnabled = true;
            this.cmbFailureStartMinute.KeyName = "";
            this.cmbFailureStartMinute.Location = new System.Drawing.Point(179, 4);
            this.cmbFailureStartMinute.Name = "cmbFailureStartMinute";
            this.cmbFailureStartMinute.Size = new System.Drawing.Size(64, 20);
            this.cmbFailureStartMinute.TabIndex = 2;
            // 
            // cmbFailureStartHour
            // 
            this.cmbFailureStartHour.BackColor = System.Drawing.Color.White;
            this.cmbFailureStartHour.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFailureStartHour.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFailureStartHour.FormattingEnabled = true;
            this.cmbFailureStartHour.KeyName = "";
            this.cmbFailureStartHour.Location = new System.Drawing.Point(4, 4);
            this.cmbFailureStartHour.Name = "cmbFailureStartHour";
            this.cmbFailureStartHour.Size = new System.Drawing.Size(64, 20);
            this.cmbFailureStartHour.TabIndex = 0;
            // 
            // lblFailureStartTime
            // 
            this.lblFailureStartTime.AutoSize = true;
            this.lblFailureStartTime.Location = new System.Drawing.Point(72, 168);
            this.lblFailureStartTime.Name = "lblFailureStartTime";
            this.lblFailureStartTime.Size = new System.Drawing.Size(125, 12);
            this.lblFailureStartTime.TabIndex = 11;
            this.lblFailureStartTime.Text = "自動故障監視開始時間";
            // 
            // plFailureSetting
            // 
            this.plFailureSetting.Controls.Add(this.cmbFailureDay);
            this.plFailureSetting.Controls.Add(this.cmbFailureInterval);
            this.plFailureSetting.Location = new System.Drawing.Point(400, 121);
            this.plFailureSetting.Name = "plFailureSetting";
            this.plFailureSetting.Size = new System.Drawing.Size(335, 33);
            this.plFailureSetting.TabIndex = 9;
            // 
            // cmbFailureDay
            // 
            this.cmbFailureDay.BackColor = System.Drawing.Color.White;
            this.cmbFailureDay.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFailureDay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFailureDay.FormattingEnabled = true;
            this.cmbFailureDay.KeyName = "";
            this.cmbFailureDay.Location = new System.Drawing.Point(179, 3);
            this.cmbFailureDay.Name = "cmbFailureDay";
            this.cmbFailureDay.Size = new System.Drawing.Size(121, 20);
            this.cmbFailureDay.TabIndex = 1;
            // 
            // cmbFailureInterval
            // 
            this.cmbFailureInterval.BackColor = System.Drawing.Color.White;
            this.cmbFailureInterval.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFailureInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFailureInterval.FormattingEnabled = true;
            this.cmbFailureInterval.KeyName = "";
            this.cmbFailureInterval.Location = new System.Drawing.Point(4, 3);
            this.cmbFailureInterval.Name = "cmbFailureInterval";
            this.cmbFailureInterval.Size = new System.Drawing.Size(121, 20);
            this.cmbFailureInterval.TabIndex = 0;
            // 
            // lblFailureSetting
            // 
            this.lblFailureSetting.AutoSize = true;
            this.lblFailureSetting.Location = new System.Drawing.Point(72, 127);
            this.lblFailureSetting.Name = "lblFailureSetting";
            this.lblFailureSetting.Size = new System.Drawing.Size(101, 12);
            this.lblFailureSetting.TabIndex = 8;
            this.lblFailureSetting.Text = "自動故障監視設定";
            // 
            // lblLineStartTimeNotes
            // 
            this.lblLineStartTimeNotes.AutoSize = true;
            this.lblLineStartTimeNotes.ForeColor = System.Drawing.Color.Red;
            this.lblLineStartTimeNotes.Location = new System.Drawing.Point(741, 94);
            this.lblLineStartTimeNotes.Name = "lblLineStartTimeNotes";
            this.lblLineStartTimeNotes.Size = new System.Drawing.Size(188, 12);
            this.lblLineStartTimeNotes.TabIndex = 7;
            this.lblLineStartTimeNotes.Text = "1日あるいは1週間を選択した時に有効";
            // 
            // lblFailureStartTimeNotes
            // 
            this.lblFailureStartTimeNotes.AutoSize = true;
            this.lblFailureStartTimeNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFailureStartTimeNotes.Location = new System.Drawing.Point(741, 172);
            this.lblFailureStartTimeNotes.Name = "lblFailureStartTimeNotes";
            this.lblFailureStartTimeNotes.Size = new System.Drawing.Size(188, 12);
            this.lblFailureStartTimeNotes.TabIndex = 13;
            this.lblFailureStartTimeNotes.Text = "1日あるいは1週間を選択した時に有効";
            // 
            // lblLineSettingNotes
            // 
            this.lblLineSettingNotes.AutoSize = true;
            this.lblLineSettingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblLineSettingNotes.Location = new System.Drawing.Point(741, 51);
            this.lblLineSettingNotes.Name = "lblLineSettingNotes";
            this.lblLineSettingNotes.Size = new System.Drawing.Size(131, 12);
            this.lblLineSettingNotes.TabIndex = 4;
            this.lblLineSettingNotes.Text = "1週間を選択した時に有効";
            // 
            // lblFailureSettingNotes
            // 
            this.lblFailureSettingNotes.AutoSize = true;
            this.lblFailureSettingNotes.ForeColor = System.Drawing.Color.Red;
            this.lblFailureSettingNotes.Location = new System.Drawing.Point(741, 127);
            this.lblFailureSettingNotes.Name = "lblFailureSettingNotes";
            this.lblFailureSettingNotes.Size = new System.Drawing.Size(131, 12);
            this.lblFailureSettingNotes.TabIndex = 10;
            this.lblFailureSettingNotes.Text = "1週間を選択した時に有効";
            // 
            // SupervisionSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblFailureSettingNotes);
            this.Controls.Add(this.lblLineSettingNotes);
            this.Controls.Add(this.lblFailureStartTimeNotes);
            this.Controls.Add(this.lblLineStartTimeNotes);
            this.Controls.Add(this.plFailureStartTime);
            this.Controls.Add(this.plListStartTime);
            this.Controls.Add(this.lblFailureStartTime);
            this.Controls.Add(this.lblLineStartTime);
            this.Controls.Add(this.plFailureSetting);
            this.Controls.Add(this.plLineSetting);
            this.Controls.Add(this.lblFailureSetting);
            this.Controls.Add(this.lblLineSetting);
            this.Controls.Add(this.lblSupervisionSetting);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "SupervisionSetting";
            this.Size = new System.Drawing.Size(1237, 215);
            this.plLineSetting.ResumeLayout(false);
            this.plListStartTime.ResumeLayout(false);
            this.plListStartTime.PerformLayout();
            this.plFailureStartTime.ResumeLayout(false);
            this.plFailureStartTime.PerformLayout();
            this.plFailureSetting.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
