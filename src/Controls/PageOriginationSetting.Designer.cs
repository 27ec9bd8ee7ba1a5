namespace SupportTool.Controls
{
    partial class PageOriginationSetting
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
            this.lblPageOriginationSetting = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblInputNumber = new System.Windows.Forms.Label();
            this.grpPagingSetting = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btnGroupSelection = new System.Windows.Forms.Button();
            this.lblGroupNoRange = new System.Windows.Forms.Label();
            this.txtGroupNo = new BaseTextBox();
            this.rbGroup = new BaseRadioButton();
            this.rbAll = new BaseRadioButton();
            this.cmbRingingCount = new BaseComboBox();
            this.lblRingingCount = new System.Windows.Forms.Label();
            this.cmbFileName = new BaseComboBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbPriorityUrgent = new BaseRadioButton();
            this.rbPriorityNormal = new BaseRadioButton();
            this.lblPriority = new System.Windows.Forms.Label();
            this.lblPagingTarget = new System.Windows.Forms.Label();
            this.lblAttentionMsg = new System.Windows.Forms.Label();
            this.cmbInputNumber = new BaseComboBox();
            this.grpPagingSetting.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPageOriginationSetting
            // 
            this.lblPageOriginationSetting.AutoSize = true;
            this.lblPageOriginationSetting.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPageOriginationSetting.ForeColor = System.Drawing.Color.Blue;
            this.lblPageOriginationSetting.Location = new System.Drawing.Point(24, 20);
            this.lblPageOriginationSetting.Name = "lblPageOriginationSetting";
            this.lblPageOriginationSetting.Size = new System.Drawing.Size(174, 19);
            this.lblPageOriginationSetting.TabIndex = 1;
            this.lblPageOriginationSetting.Text = "●ﾍﾟｰｼﾞﾝｸﾞ発信設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1090;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1090, 300);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblInputNumber
            // 
            this.lblInputNumber.AutoSize = true;
            this.lblInputNumber.Location = new System.Drawing.Point(58, 104);
            this.lblInputNumber.Name = "lblInputNumber";
            this.lblInputNumber.Size = new System.Drawing.Size(79, 12);
            this.lblInputNumber.TabIndex = 3;
            this.lblInputNumber.Text = "入力設定番号:";
            // 
            // grpPagingSetting
            // 
            this.grpPagingSetting.Controls.Add(this.panel2);
            this.grpPagingSetting.Controls.Add(this.cmbRingingCount);
            this.grpPagingSetting.Controls.Add(this.lblRingingCount);
            this.grpPagingSetting.Controls.Add(this.cmbFileName);
            this.grpPagingSetting.Controls.Add(this.lblFileName);
            this.grpPagingSetting.Controls.Add(this.panel1);
            this.grpPagingSetting.Controls.Add(this.lblPriority);
            this.grpPagingSetting.Controls.Add(this.lblPagingTarget);
            this.grpPagingSetting.Location = new System.Drawing.Point(60, 128);
            this.grpPagingSetting.Name = "grpPagingSetting";
            this.grpPagingSetting.Size = new System.Drawing.Size(997, 157);
            this.grpPagingSetting.TabIndex = 5;
            this.grpPagingSetting.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btnGroupSelection);
            this.panel2.Controls.Add(this.lblGroupNoRange);
            this.panel2.Controls.Add(this.txtGroupNo);
            this.panel2.Controls.Add(this.rbGroup);
            this.panel2.Controls.Add(this.rbAll);
            this.panel2.Location = new System.Drawing.Point(263, 14);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(554, 40);
            this.panel2.TabIndex = 1;
            // 
            // btnGroupSelection
            // 
            this.btnGroupSelection.BackColor = System.Drawing.Color.Transparent;
            this.btnGroupSelection.Location = new System.Drawing.Point(353, 5);
            this.btnGroupSelection.Name = "btnGroupSelection";
            this.btnGroupSelection.Size = new System.Drawing.Size(150, 23);
            this.btnGroupSelection.TabIndex = 3;
            this.btnGroupSelection.Text = "ｸﾞﾙｰﾌﾟ選択";
            this.btnGroupSelection.UseVisualStyleBackColor = false;
            // 
            // lblGroupNoRange
            // 
            this.lblGroupNoRange.AutoSize = true;
            this.lblGroupNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblGroupNoRange.Location = new System.Drawing.Point(509, 10);
            this.lblGroupNoRange.Name = "lblGroupNoRange";
            this.lblGroupNoRange.Size = new System.Drawing.Size(35, 12);
            this.lblGroupNoRange.TabIndex = 4;
            this.lblGroupNoRange.Text = "01-99";
            // 
            // txtGroupNo
            // 
            this.txtGroupNo.InputMask = "";
            this.txtGroupNo.KeyName = "";
            this.txtGroupNo.Location = new System.Drawing.Point(291, 6);
            this.txtGroupNo.Name = "txtGroupNo";
            this.txtGroupNo.Size = new System.Drawing.Size(55, 19);
            this.txtGroupNo.TabIndex = 2;
            // 
            // rbGroup
            // 
            this.rbGroup.AutoSize = true;
            this.rbGroup.BackColor = System.Drawing.Color.Transparent;
            this.rbGroup.KeyName = "";
            this.rbGroup.Location = new System.Drawing.Point(170, 6);
            this.rbGroup.Name = "rbGroup";
            this.rbGroup.Size = new System.Drawing.Size(58, 16);
            this.rbGroup.TabIndex = 1;
            this.rbGroup.TabStop = true;
            this.rbGroup.Text = "ｸﾞﾙｰﾌﾟ";
            this.rbGroup.UseVisualStyleBackColor = false;
            this.rbGroup.Value = null;
            // 
            // rbAll
            // 
            this.rbAll.AutoSize = true;
            this.rbAll.BackColor = System.Drawing.Color.Transparent;
            this.rbAll.KeyName = "";
            this.rbAll.Location = new System.Drawing.Point(9, 7);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(135, 16);
            this.rbAll.TabIndex = 0;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "Tous appels généraux";
            this.rbAll.UseVisualStyleBackColor = false;
            this.rbAll.Value = null;
            // 
            // cmbRingingCount
            // 
            this.cmbRingingCount.BackColor = System.Drawing.Color.White;
            this.cmbRingingCount.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbRingingCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbRingingCount.FormattingEnabled = true;
            this.cmbRingingCount.KeyName = "";
            this.cmbRingingCount.Location = new System.Drawing.Point(271, 126);
            this.cmbRingingCount.Name = "cmbRingingCount";
            this.cmbRingingCount.Size = new System.Drawing.Size(121, 20);
            this.cmbRingingCount.TabIndex = 7;
            // 
            // lblRingingCount
            // 
            this.lblRingingCount.AutoSize = true;
            this.lblRingingCount.Location = new System.Drawing.Point(16, 129);
            this.lblRingingCount.Name = "lblRingingCount";
            this.lblRingingCount.Size = new System.Drawing.Size(53, 12);
            this.lblRingingCount.TabIndex = 6;
            this.lblRingingCount.Text = "鳴動回数";
            // 
            // cmbFileName
            // 
            this.cmbFileName.BackColor = System.Drawing.Color.White;
            this.cmbFileName.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbFileName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbFileName.FormattingEnabled = true;
            this.cmbFileName.KeyName = "";
            this.cmbFileName.Location = new System.Drawing.Point(271, 92);
            this.cmbFileName.Name = "cmbFileName";
            this.cmbFileName.Size = new System.Drawing.Size(337, 20);
            this.cmbFileName.TabIndex = 5;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(16, 95);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(45, 12);
            this.lblFileName.TabIndex = 4;
            this.lblFileName.Text = "ﾌｧｲﾙ名";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbPriorityUrgent);
            this.panel1.Controls.Add(this.rbPriorityNormal);
            this.panel1.Location = new System.Drawing.Point(263, 54);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(261, 29);
            this.panel1.TabIndex = 3;
            // 
            // rbPriorityUrgent
            // 
            this.rbPriorityUrgent.AutoSize = true;
            this.rbPriorityUrgent.BackColor = System.Drawing.Color.Transparent;
            this.rbPriorityUrgent.KeyName = "";
            this.rbPriorityUrgent.Location = new System.Drawing.Point(170, 6);
            this.rbPriorityUrgent.Name = "rbPriorityUrgent";
            this.rbPriorityUrgent.Size = new System.Drawing.Size(47, 16);
            this.rbPriorityUrgent.TabIndex = 1;
            this.rbPriorityUrgent.TabStop = true;
            this.rbPriorityUrgent.Text = "緊急";
            this.rbPriorityUrgent.UseVisualStyleBackColor = false;
            this.rbPriorityUrgent.Value = null;
            // 
            // rbPriorityNormal
            // 
            this.rbPriorityNormal.AutoSize = true;
            this.rbPriorityNormal.BackColor = System.Drawing.Color.Transparent;
            this.rbPriorityNormal.KeyName = "";
            this.rbPriorityNormal.Location = new System.Drawing.Point(9, 7);
            this.rbPriorityNormal.Name = "rbPriorityNormal";
            this.rbPriorityNormal.Size = new System.Drawing.Size(47, 16);
            this.rbPriorityNormal.TabIndex = 0;
            this.rbPriorityNormal.TabStop = true;
            this.rbPriorityNormal.Text = "通常";
            this.rbPriorityNormal.UseVisualStyleBackColor = false;
            this.rbPriorityNormal.Value = null;
            // 
            // lblPriority
            // 
            this.lblPriority.AutoSize = true;
            this.lblPriority.Location = new System.Drawing.Point(16, 63);
            this.lblPriority.Name = "lblPriority";
            this.lblPriority.Size = new System.Drawing.Size(41, 12);
            this.lblPriority.TabIndex = 2;
            this.lblPriority.Text = "優先度";
            // 
            // lblPagingTarget
            // 
            this.lblPagingTarget.AutoSize = true;
            this.lblPagingTarget.Location = new System.Drawing.Point(16, 24);
            this.lblPagingTarget.Name = "lblPagingTarget";
            this.lblPagingTarget.Size = new System.Drawing.Size(61, 12);
            this.lblPagingTarget.TabIndex = 0;
            this.lblPagingTarget.Text = "ﾍﾟｰｼﾞﾝｸﾞ先";
            // 
            // lblAttentionMsg
            // 
            this.lblAttentionMsg.ForeColor = System.Drawing.Color.Red;
            this.lblAttentionMsg.Location = new System.Drawing.Point(29, 52);
            this.lblAttentionMsg.Name = "lblAttentionMsg";
            this.lblAttentionMsg.Size = new System.Drawing.Size(1028, 40);
            this.lblAttentionMsg.TabIndex = 2;
            this.lblAttentionMsg.Text = "AttentionMsg";
            // 
            // cmbInputNumber
            // 
            this.cmbInputNumber.BackColor = System.Drawing.Color.White;
            this.cmbInputNumber.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbInputNumber.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInputNumber.FormattingEnabled = true;
            this.cmbInputNumber.KeyName = "";
            this.cmbInputNumber.Location = new System.Drawing.Point(331, 101);
            this.cmbInputNumber.Name = "cmbInputNumber";
            this.cmbInputNumber.Size = new System.Drawing.Size(151, 20);
            this.cmbInputNumber.TabIndex = 4;
            // 
            // PageOriginationSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblAttentionMsg);
            this.Controls.Add(this.grpPagingSetting);
            this.Controls.Add(this.cmbInputNumber);
            this.Controls.Add(this.lblInputNumber);
            this.Controls.Add(this.lblPageOriginationSetting);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PageOriginationSetting";
            this.Size = new System.Drawing.Size(1090, 300);
            this.grpPagingSetting.ResumeLayout(false);
            this.grpPagingSetting.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPageOriginationSetting;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Label lblInputNumber;
        public BaseComboBox cmbInputNumber;
        private System.Windows.Forms.GroupBox grpPagingSetting;
        public BaseComboBox cmbRingingCount;
        private System.Windows.Forms.Label lblRingingCount;
        public BaseComboBox cmbFileName;
        private System.Windows.Forms.Label lblFileName;
        private System.Windows.Forms.Panel panel1;
        public BaseRadioButton rbPriorityUrgent;
        public BaseRadioButton rbPriorityNormal;
        private System.Windows.Forms.Label lblPriority;
        private System.Windows.Forms.Panel panel2;
        public BaseTextBox txtGroupNo;
        public BaseRadioButton rbGroup;
        public BaseRadioButton rbAll;
        private System.Windows.Forms.Label lblGroupNoRange;
        public System.Windows.Forms.Label lblPagingTarget;
        public System.Windows.Forms.Button btnGroupSelection;
        private System.Windows.Forms.Label lblAttentionMsg;
    }
}
