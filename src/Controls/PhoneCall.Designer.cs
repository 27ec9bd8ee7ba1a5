using SupportTool.Commons;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class PhoneCall : UserControl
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
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPhoneCall = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblMaxTimeMark = new System.Windows.Forms.Label();
            this.plPressTalk = new System.Windows.Forms.Panel();
            this.rbPressTalkOff = new SupportTool.Controls.BaseRadioButton();
            this.rbPressTalkOn = new SupportTool.Controls.BaseRadioButton();
            this.lblPressTalk = new System.Windows.Forms.Label();
            this.lblMaxTime = new System.Windows.Forms.Label();
            this.lblMaxTimeRange = new System.Windows.Forms.Label();
            this.lblTalkStartMessage = new System.Windows.Forms.Label();
            this.lblTalkStartMessageMark = new System.Windows.Forms.Label();
            this.cmbMaxTime = new SupportTool.Controls.BaseComboBox();
            this.cmbTalkStartMessage = new SupportTool.Controls.BaseComboBox();
            this.txtMaxTime = new SupportTool.Controls.BaseTextBox();
            this.plPressTalk.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPhoneCall
            // 
            this.lblPhoneCall.AutoSize = true;
            this.lblPhoneCall.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPhoneCall.ForeColor = System.Drawing.Color.Blue;
            this.lblPhoneCall.Location = new System.Drawing.Point(24, 20);
            this.lblPhoneCall.Name = "lblPhoneCall";
            this.lblPhoneCall.Size = new System.Drawing.Size(104, 19);
            this.lblPhoneCall.TabIndex = 1;
            this.lblPhoneCall.Text = "●通話設定";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 90;
            this.lineShape1.X2 = 1238;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1237, 144);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblMaxTimeMark
            // 
            this.lblMaxTimeMark.AutoSize = true;
            this.lblMaxTimeMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblMaxTimeMark.ForeColor = System.Drawing.Color.Red;
            this.lblMaxTimeMark.Location = new System.Drawing.Point(147, 50);
            this.lblMaxTimeMark.Name = "lblMaxTimeMark";
            this.lblMaxTimeMark.Size = new System.Drawing.Size(29, 12);
            this.lblMaxTimeMark.TabIndex = 3;
            this.lblMaxTimeMark.Text = "※◎";
            this.lblMaxTimeMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // plPressTalk
            // 
            this.plPressTalk.Controls.Add(this.rbPressTalkOff);
            this.plPressTalk.Controls.Add(this.rbPressTalkOn);
            this.plPressTalk.Location = new System.Drawing.Point(400, 104);
            this.plPressTalk.Name = "plPressTalk";
            this.plPressTalk.Size = new System.Drawing.Size(352, 23);
            this.plPressTalk.TabIndex = 10;
            // 
            // rbPressTalkOff
            // 
            this.rbPressTalkOff.AutoSize = true;
            this.rbPressTalkOff.BackColor = System.Drawing.Color.Transparent;
            this.rbPressTalkOff.KeyName = "";
            this.rbPressTalkOff.Location = new System.Drawing.Point(192, 3);
            this.rbPressTalkOff.Name = "rbPressTalkOff";
            this.rbPressTalkOff.Size = new System.Drawing.Size(52, 16);
            this.rbPressTalkOff.TabIndex = 1;
            this.rbPressTalkOff.Text = "しない";
            this.rbPressTalkOff.UseVisualStyleBackColor = false;
            this.rbPressTalkOff.Value = null;
            // 
            // rbPressTalkOn
            // 
            this.rbPressTalkOn.AutoSize = true;
            this.rbPressTalkOn.BackColor = System.Drawing.Color.Transparent;
            this.rbPressTalkOn.Checked = true;
            this.rbPressTalkOn.KeyName = "";
            this.rbPressTalkOn.Location = new System.Drawing.Point(2, 3);
            this.rbPressTalkOn.Name = "rbPressTalkOn";
            this.rbPressTalkOn.Size = new System.Drawing.Size(42, 16);
            this.rbPressTalkOn.TabIndex = 0;
            this.rbPressTalkOn.TabStop = true;
            this.rbPressTalkOn.Text = "する";
            this.rbPressTalkOn.UseVisualStyleBackColor = false;
            this.rbPressTalkOn.Value = "1";
            // 
            // lblPressTalk
            // 
            this.lblPressTalk.AutoSize = true;
            this.lblPressTalk.Location = new System.Drawing.Point(72, 110);
            this.lblPressTalk.Name = "lblPressTalk";
            this.lblPressTalk.Size = new System.Drawing.Size(74, 12);
            this.lblPressTalk.TabIndex = 9;
            this.lblPressTalk.Text = "常時ﾌﾟﾚｽﾄｰｸ";
            // 
            // lblMaxTime
            // 
            this.lblMaxTime.AutoSize = true;
            this.lblMaxTime.Location = new System.Drawing.Point(72, 50);
            this.lblMaxTime.Name = "lblMaxTime";
            this.lblMaxTime.Size = new System.Drawing.Size(79, 12);
            this.lblMaxTime.TabIndex = 2;
            this.lblMaxTime.Text = "通話時間[sec]";
            // 
            // lblMaxTimeRange
            // 
            this.lblMaxTimeRange.AutoSize = true;
            this.lblMaxTimeRange.BackColor = System.Drawing.Color.LightYellow;
            this.lblMaxTimeRange.ForeColor = System.Drawing.Color.Red;
            this.lblMaxTimeRange.Location = new System.Drawing.Point(678, 46);
            this.lblMaxTimeRange.Name = "lblMaxTimeRange";
            this.lblMaxTimeRange.Size = new System.Drawing.Size(101, 12);
            this.lblMaxTimeRange.TabIndex = 6;
            this.lblMaxTimeRange.Text = "30-600sec, 無制限";
            this.lblMaxTimeRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTalkStartMessage
            // 
            this.lblTalkStartMessage.AutoSize = true;
            this.lblTalkStartMessage.Location = new System.Drawing.Point(72, 80);
            this.lblTalkStartMessage.Name = "lblTalkStartMessage";
            this.lblTalkStartMessage.Size = new System.Drawing.Size(91, 12);
            this.lblTalkStartMessage.TabIndex = 7;
            this.lblTalkStartMessage.Text = "通話開始ﾒｯｾｰｼﾞ";
            // 
            // lblTalkStartMessageMark
            // 
            this.lblTalkStartMessageMark.AutoSize = true;
            this.lblTalkStartMessageMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblTalkStartMessageMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblTalkStartMessageMark.ForeColor = System.Drawing.Color.Red;
            this.lblTalkStartMessageMark.Location = new System.Drawing.Point(169, 80);
            this.lblTalkStartMessageMark.Name = "lblTalkStartMessageMark";
            this.lblTalkStartMessageMark.Size = new System.Drawing.Size(17, 12);
            this.lblTalkStartMessageMark.TabIndex = 11;
            this.lblTalkStartMessageMark.Text = "◎";
            this.lblTalkStartMessageMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbMaxTime
            // 
            this.cmbMaxTime.BackColor = System.Drawing.Color.White;
            this.cmbMaxTime.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbMaxTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbMaxTime.FormattingEnabled = true;
            this.cmbMaxTime.KeyName = "";
            this.cmbMaxTime.Location = new System.Drawing.Point(400, 41);
            this.cmbMaxTime.Name = "cmbMaxTime";
            this.cmbMaxTime.Size = new System.Drawing.Size(192, 20);
            this.cmbMaxTime.TabIndex = 4;
            // 
            // cmbTalkStartMessage
            // 
            this.cmbTalkStartMessage.BackColor = System.Drawing.Color.White;
            this.cmbTalkStartMessage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbTalkStartMessage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbTalkStartMessage.FormattingEnabled = true;
            this.cmbTalkStartMessage.KeyName = "";
            this.cmbTalkStartMessage.Location = new System.Drawing.Point(400, 77);
            this.cmbTalkStartMessage.Name = "cmbTalkStartMessage";
            this.cmbTalkStartMessage.Size = new System.Drawing.Size(400, 20);
            this.cmbTalkStartMessage.TabIndex = 8;
            // 
            // txtMaxTime
            // 
            this.txtMaxTime.InputMask = "";
            this.txtMaxTime.KeyName = "";
            this.txtMaxTime.Location = new System.Drawing.Point(607, 43);
            this.txtMaxTime.Name = "txtMaxTime";
            this.txtMaxTime.Size = new System.Drawing.Size(65, 19);
            this.txtMaxTime.TabIndex = 5;
            // 
            // PhoneCall
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblTalkStartMessageMark);
            this.Controls.Add(this.cmbMaxTime);
            this.Controls.Add(this.cmbTalkStartMessage);
            this.Controls.Add(this.lblTalkStartMessage);
            this.Controls.Add(this.lblMaxTimeRange);
            this.Controls.Add(this.txtMaxTime);
            this.Controls.Add(this.lblMaxTimeMark);
            this.Controls.Add(this.plPressTalk);
            this.Controls.Add(this.lblPressTalk);
            this.Controls.Add(this.lblMaxTime);
            this.Controls.Add(this.lblPhoneCall);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PhoneCall";
            this.Size = new System.Drawing.Size(1237, 144);
            this.plPressTalk.ResumeLayout(false);
            this.plPressTalk.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.Windows.Forms.Label lblPhoneCall;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private System.Windows.Forms.Panel plPressTalk;
        public BaseRadioButton rbPressTalkOff;
        public BaseRadioButton rbPressTalkOn;
        public BaseTextBox txtMaxTime;
        public Label lblPressTalk;
        public Label lblMaxTime;
        private Label lblTalkStartMessage;
        public BaseComboBox cmbTalkStartMessage;
        public BaseComboBox cmbMaxTime;
        public Label lblMaxTimeRange;
        public Label lblMaxTimeMark;
        public Label lblTalkStartMessageMark;
    }
}
