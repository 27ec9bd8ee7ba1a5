using Microsoft.VisualBasic.PowerPacks;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Controls
{
    partial class PriorityPacket
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public System.Windows.Forms.Label lblPriorityPacket;
        public System.Windows.Forms.Label lblAudioTosValueRange;
        public System.Windows.Forms.Label lblVlanSettingMark;
        public System.Windows.Forms.Label lblSipTosValueRange;
        public System.Windows.Forms.Label lblVideoTosValueRange;
        public System.Windows.Forms.Label lblVlanIdRange;
        public System.Windows.Forms.Label lblVlanIdMark;

        public System.Windows.Forms.Label lblVlanPriorityMark;

        public LineShape lineShape2;
        public ShapeContainer shapeContainer1;
        public BaseTextBox txtSipTosValue;
        public BaseTextBox txtVideoTosValue;
        public BaseTextBox txtAudioTosValue;
        public BaseComboBox cmbVlanSetting;
        public BaseTextBox txtVlanId;
        public BaseComboBox cmbVlanPriorty;


        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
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
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPriorityPacket = new System.Windows.Forms.Label();
            this.plTosValue = new System.Windows.Forms.Panel();
            this.lblSipTosValueRange = new System.Windows.Forms.Label();
            this.lblVideoTosValueRange = new System.Windows.Forms.Label();
            this.txtAudioTosValue = new BaseTextBox();
            this.lblAudioTosValueRange = new System.Windows.Forms.Label();
            this.txtSipTosValue = new BaseTextBox();
            this.txtVideoTosValue = new BaseTextBox();
            this.lblVlanSettingMark = new System.Windows.Forms.Label();
            this.lblAudioTosValue = new System.Windows.Forms.Label();
            this.lblVideoTosValue = new System.Windows.Forms.Label();
            this.lblSipTosValue = new System.Windows.Forms.Label();
            this.lblVlanSetting = new System.Windows.Forms.Label();
            this.lblVlanId = new System.Windows.Forms.Label();
            this.lblVlanPriority = new System.Windows.Forms.Label();
            this.plVlanSetting = new System.Windows.Forms.Panel();
            this.cmbVlanPriorty = new BaseComboBox();
            this.cmbVlanSetting = new BaseComboBox();
            this.lblVlanIdRange = new System.Windows.Forms.Label();
            this.txtVlanId = new BaseTextBox();
            this.lblVlanIdMark = new System.Windows.Forms.Label();
            this.lblVlanPriorityMark = new System.Windows.Forms.Label();
            this.lineShape2 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblAudioTosValueMark = new System.Windows.Forms.Label();
            this.lblVideoTosValueMark = new System.Windows.Forms.Label();
            this.lblSipTosValueMark = new System.Windows.Forms.Label();
            this.lblVlanNotes = new System.Windows.Forms.Label();
            this.plTosValue.SuspendLayout();
            this.plVlanSetting.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPriorityPacket
            // 
            this.lblPriorityPacket.AutoSize = true;
            this.lblPriorityPacket.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPriorityPacket.ForeColor = System.Drawing.Color.Blue;
            this.lblPriorityPacket.Location = new System.Drawing.Point(24, 20);
            this.lblPriorityPacket.Name = "lblPriorityPacket";
            this.lblPriorityPacket.Size = new System.Drawing.Size(113, 19);
            this.lblPriorityPacket.TabIndex = 1;
            this.lblPriorityPacket.Text = "●ﾊﾟｹｯﾄ優先";
            // 
            // plTosValue
            // 
            this.plTosValue.Controls.Add(this.lblSipTosValueRange);
            this.plTosValue.Controls.Add(this.lblVideoTosValueRange);
            this.plTosValue.Controls.Add(this.txtAudioTosValue);
            this.plTosValue.Controls.Add(this.lblAudioTosValueRange);
            this.plTosValue.Controls.Add(this.txtSipTosValue);
            this.plTosValue.Controls.Add(this.txtVideoTosValue);
            this.plTosValue.Location = new System.Drawing.Point(360, 40);
            this.plTosValue.Name = "plTosValue";
            this.plTosValue.Size = new System.Drawing.Size(311, 96);
            this.plTosValue.TabIndex = 4;
            // 
            // lblSipTosValueRange
            // 
            this.lblSipTosValueRange.AutoSize = true;
            this.lblSipTosValueRange.ForeColor = System.Drawing.Color.Red;
            this.lblSipTosValueRange.Location = new System.Drawing.Point(66, 72);
            this.lblSipTosValueRange.Name = "lblSipTosValueRange";
            this.lblSipTosValueRange.Size = new System.Drawing.Size(61, 12);
            this.lblSipTosValueRange.TabIndex = 5;
            this.lblSipTosValueRange.Text = "0x00-0xFF";
            // 
            // lblVideoTosValueRange
            // 
            this.lblVideoTosValueRange.AutoSize = true;
            this.lblVideoTosValueRange.ForeColor = System.Drawing.Color.Red;
            this.lblVideoTosValueRange.Location = new System.Drawing.Point(66, 42);
            this.lblVideoTosValueRange.Name = "lblVideoTosValueRange";
            this.lblVideoTosValueRange.Size = new System.Drawing.Size(61, 12);
            this.lblVideoTosValueRange.TabIndex = 3;
            this.lblVideoTosValueRange.Text = "0x00-0xFF";
            // 
            // txtAudioTosValue
            // 
            this.txtAudioTosValue.InputMask = "";
            this.txtAudioTosValue.KeyName = "";
            this.txtAudioTosValue.Location = new System.Drawing.Point(6, 9);
            this.txtAudioTosValue.Name = "txtAudioTosValue";
            this.txtAudioTosValue.Size = new System.Drawing.Size(54, 19);
            this.txtAudioTosValue.TabIndex = 0;
            // 
            // lblAudioTosValueRange
            // 
            this.lblAudioTosValueRange.AutoSize = true;
            this.lblAudioTosValueRange.ForeColor = System.Drawing.Color.Red;
            this.lblAudioTosValueRange.Location = new System.Drawing.Point(66, 12);
            this.lblAudioTosValueRange.Name = "lblAudioTosValueRange";
            this.lblAudioTosValueRange.Size = new System.Drawing.Size(61, 12);
            this.lblAudioTosValueRange.TabIndex = 1;
            this.lblAudioTosValueRange.Text = "0x00-0xFF";
            // 
            // txtSipTosValue
            // 
            this.txtSipTosValue.InputMask = "";
            this.txtSipTosValue.KeyName = "";
            this.txtSipTosValue.Location = new System.Drawing.Point(6, 69);
            this.txtSipTosValue.Name = "txtSipTosValue";
            this.txtSipTosValue.Size = new System.Drawing.Size(54, 19);
            this.txtSipTosValue.TabIndex = 4;
            // 
            // txtVideoTosValue
            // 
            this.txtVideoTosValue.InputMask = "";
            this.txtVideoTosValue.KeyName = "";
            this.txtVideoTosValue.Location = new System.Drawing.Point(6, 39);
            this.txtVideoTosValue.Name = "txtVideoTosValue";
            this.txtVideoTosValue.Size = new System.Drawing.Size(54, 19);
            this.txtVideoTosValue.TabIndex = 2;
            // 
            // lblVlanSettingMark
            // 
            this.lblVlanSettingMark.AutoSize = true;
            this.lblVlanSettingMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblVlanSettingMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblVlanSettingMark.ForeColor = System.Drawing.Color.Red;
            this.lblVlanSettingMark.Location = new System.Drawing.Point(107, 181);
            this.lblVlanSettingMark.Name = "lblVlanSettingMark";
            this.lblVlanSettingMark.Size = new System.Drawing.Size(17, 12);
            this.lblVlanSettingMark.TabIndex = 11;
            this.lblVlanSettingMark.Text = "◎";
            this.lblVlanSettingMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblAudioTosValue
            // 
            this.lblAudioTosValue.AutoSize = true;
            this.lblAudioTosValue.Location = new System.Drawing.Point(49, 52);
            this.lblAudioTosValue.Name = "lblAudioTosValue";
            this.lblAudioTosValue.Size = new System.Drawing.Size(71, 12);
            this.lblAudioTosValue.TabIndex = 2;
            this.lblAudioTosValue.Text = "TOS値(音声)";
            // 
            // lblVideoTosValue
            // 
            this.lblVideoTosValue.AutoSize = true;
            this.lblVideoTosValue.Location = new System.Drawing.Point(49, 82);
            this.lblVideoTosValue.Name = "lblVideoTosValue";
            this.lblVideoTosValue.Size = new System.Drawing.Size(71, 12);
            this.lblVideoTosValue.TabIndex = 5;
            this.lblVideoTosValue.Text = "TOS値(映像)";
            // 
            // lblSipTosValue
            // 
            this.lblSipTosValue.AutoSize = true;
            this.lblSipTosValue.Location = new System.Drawing.Point(49, 112);
            this.lblSipTosValue.Name = "lblSipTosValue";
            this.lblSipTosValue.Size = new System.Drawing.Size(64, 12);
            this.lblSipTosValue.TabIndex = 7;
            this.lblSipTosValue.Text = "TOS値(SIP)";
            // 
            // lblVlanSetting
            // 
            this.lblVlanSetting.AutoSize = true;
            this.lblVlanSetting.Location = new System.Drawing.Point(49, 181);
            this.lblVlanSetting.Name = "lblVlanSetting";
            this.lblVlanSetting.Size = new System.Drawing.Size(59, 12);
            this.lblVlanSetting.TabIndex = 10;
            this.lblVlanSetting.Text = "VLAN設定";
            // 
            // lblVlanId
            // 
            this.lblVlanId.AutoSize = true;
            this.lblVlanId.Location = new System.Drawing.Point(49, 211);
            this.lblVlanId.Name = "lblVlanId";
            this.lblVlanId.Size = new System.Drawing.Size(50, 12);
            this.lblVlanId.TabIndex = 13;
            this.lblVlanId.Text = "VLAN ID";
            // 
            // lblVlanPriority
            // 
            this.lblVlanPriority.AutoSize = true;
            this.lblVlanPriority.Location = new System.Drawing.Point(49, 241);
            this.lblVlanPriority.Name = "lblVlanPriority";
            this.lblVlanPriority.Size = new System.Drawing.Size(93, 12);
            this.lblVlanPriority.TabIndex = 15;
            this.lblVlanPriority.Text = "VLANﾌﾟﾗｲｵﾘﾃｨｰ";
            // 
            // plVlanSetting
            // 
            this.plVlanSetting.Controls.Add(this.cmbVlanPriorty);
            this.plVlanSetting.Controls.Add(this.cmbVlanSetting);
            this.plVlanSetting.Controls.Add(this.lblVlanIdRange);
            this.plVlanSetting.Controls.Add(this.txtVlanId);
            this.plVlanSetting.Location = new System.Drawing.Point(360, 178);
            this.plVlanSetting.Name = "plVlanSetting";
            this.plVlanSetting.Size = new System.Drawing.Size(311, 87);
            this.plVlanSetting.TabIndex = 12;
            // 
            // cmbVlanPriorty
            // 
            this.cmbVlanPriorty.BackColor = System.Drawing.Color.White;
            this.cmbVlanPriorty.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVlanPriorty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVlanPriorty.FormattingEnabled = true;
            this.cmbVlanPriorty.KeyName = "";
            this.cmbVlanPriorty.Location = new System.Drawing.Point(6, 60);
            this.cmbVlanPriorty.Name = "cmbVlanPriorty";
            this.cmbVlanPriorty.Size = new System.Drawing.Size(54, 20);
            this.cmbVlanPriorty.TabIndex = 3;
            // 
            // cmbVlanSetting
            // 
            this.cmbVlanSetting.BackColor = System.Drawing.Color.White;
            this.cmbVlanSetting.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmbVlanSetting.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbVlanSetting.FormattingEnabled = true;
            this.cmbVlanSetting.KeyName = "";
            this.cmbVlanSetting.Location = new System.Drawing.Point(6, 0);
            this.cmbVlanSetting.Name = "cmbVlanSetting";
            this.cmbVlanSetting.Size = new System.Drawing.Size(101, 20);
            this.cmbVlanSetting.TabIndex = 0;
            // 
            // lblVlanIdRange
            // 
            this.lblVlanIdRange.AutoSize = true;
            this.lblVlanIdRange.ForeColor = System.Drawing.Color.Red;
            this.lblVlanIdRange.Location = new System.Drawing.Point(66, 33);
            this.lblVlanIdRange.Name = "lblVlanIdRange";
            this.lblVlanIdRange.Size = new System.Drawing.Size(41, 12);
            this.lblVlanIdRange.TabIndex = 2;
            this.lblVlanIdRange.Text = "1-4094";
            // 
            // txtVlanId
            // 
            this.txtVlanId.InputMask = "";
            this.txtVlanId.KeyName = "";
            this.txtVlanId.Location = new System.Drawing.Point(6, 30);
            this.txtVlanId.Name = "txtVlanId";
            this.txtVlanId.Size = new System.Drawing.Size(54, 19);
            this.txtVlanId.TabIndex = 1;
            // 
            // lblVlanIdMark
            // 
            this.lblVlanIdMark.AutoSize = true;
            this.lblVlanIdMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblVlanIdMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblVlanIdMark.ForeColor = System.Drawing.Color.Red;
            this.lblVlanIdMark.Location = new System.Drawing.Point(95, 211);
            this.lblVlanIdMark.Name = "lblVlanIdMark";
            this.lblVlanIdMark.Size = new System.Drawing.Size(29, 12);
            this.lblVlanIdMark.TabIndex = 14;
            this.lblVlanIdMark.Text = "※◎";
            this.lblVlanIdMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVlanPriorityMark
            // 
            this.lblVlanPriorityMark.AutoSize = true;
            this.lblVlanPriorityMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblVlanPriorityMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblVlanPriorityMark.ForeColor = System.Drawing.Color.Red;
            this.lblVlanPriorityMark.Location = new System.Drawing.Point(140, 241);
            this.lblVlanPriorityMark.Name = "lblVlanPriorityMark";
            this.lblVlanPriorityMark.Size = new System.Drawing.Size(17, 12);
            this.lblVlanPriorityMark.TabIndex = 16;
            this.lblVlanPriorityMark.Text = "◎";
            this.lblVlanPriorityMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lineShape2
            // 
            this.lineShape2.BorderColor = System.Drawing.Color.Blue;
            this.lineShape2.Name = "lineShape2";
            this.lineShape2.X1 = 70;
            this.lineShape2.X2 = 1350;
            this.lineShape2.Y1 = 30;
            this.lineShape2.Y2 = 30;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] {
            this.lineShape2});
            this.shapeContainer1.Size = new System.Drawing.Size(1350, 273);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblAudioTosValueMark
            // 
            this.lblAudioTosValueMark.AutoSize = true;
            this.lblAudioTosValueMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblAudioTosValueMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblAudioTosValueMark.ForeColor = System.Drawing.Color.Red;
            this.lblAudioTosValueMark.Location = new System.Drawing.Point(118, 52);
            this.lblAudioTosValueMark.Name = "lblAudioTosValueMark";
            this.lblAudioTosValueMark.Size = new System.Drawing.Size(29, 12);
            this.lblAudioTosValueMark.TabIndex = 3;
            this.lblAudioTosValueMark.Text = "※◎";
            this.lblAudioTosValueMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVideoTosValueMark
            // 
            this.lblVideoTosValueMark.AutoSize = true;
            this.lblVideoTosValueMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblVideoTosValueMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblVideoTosValueMark.ForeColor = System.Drawing.Color.Red;
            this.lblVideoTosValueMark.Location = new System.Drawing.Point(118, 82);
            this.lblVideoTosValueMark.Name = "lblVideoTosValueMark";
            this.lblVideoTosValueMark.Size = new System.Drawing.Size(29, 12);
            this.lblVideoTosValueMark.TabIndex = 6;
            this.lblVideoTosValueMark.Text = "※◎";
            this.lblVideoTosValueMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblSipTosValueMark
            // 
            this.lblSipTosValueMark.AutoSize = true;
            this.lblSipTosValueMark.BackColor = System.Drawing.Color.LightYellow;
            this.lblSipTosValueMark.Font = new System.Drawing.Font("MS UI Gothic", 9F);
            this.lblSipTosValueMark.ForeColor = System.Drawing.Color.Red;
            this.lblSipTosValueMark.Location = new System.Drawing.Point(110, 112);
            this.lblSipTosValueMark.Name = "lblSipTosValueMark";
            this.lblSipTosValueMark.Size = new System.Drawing.Size(29, 12);
            this.lblSipTosValueMark.TabIndex = 8;
            this.lblSipTosValueMark.Text = "※◎";
            this.lblSipTosValueMark.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblVlanNotes
            // 
            this.lblVlanNotes.AutoSize = true;
            this.lblVlanNotes.ForeColor = System.Drawing.Color.Red;
            this.lblVlanNotes.Location = new System.Drawing.Point(49, 150);
            this.lblVlanNotes.Name = "lblVlanNotes";
            this.lblVlanNotes.Size = new System.Drawing.Size(583, 12);
            this.lblVlanNotes.TabIndex = 9;
            this.lblVlanNotes.Text = "VLANを更新して端末に反映すると端末は再起動を行います。再起動が完了するまでに約10分程度かかる場合があります。";
            // 
            // PriorityPacket
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblVlanNotes);
            this.Controls.Add(this.lblVlanSettingMark);
            this.Controls.Add(this.lblSipTosValueMark);
            this.Controls.Add(this.lblVideoTosValueMark);
            this.Controls.Add(this.lblAudioTosValueMark);
            this.Controls.Add(this.lblVlanPriorityMark);
            this.Controls.Add(this.lblVlanIdMark);
            this.Controls.Add(this.plVlanSetting);
            this.Controls.Add(this.lblVlanPriority);
            this.Controls.Add(this.lblVlanId);
            this.Controls.Add(this.lblVlanSetting);
            this.Controls.Add(this.lblSipTosValue);
            this.Controls.Add(this.lblVideoTosValue);
            this.Controls.Add(this.lblAudioTosValue);
            this.Controls.Add(this.plTosValue);
            this.Controls.Add(this.lblPriorityPacket);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PriorityPacket";
            this.Size = new System.Drawing.Size(1350, 273);
            this.plTosValue.ResumeLayout(false);
            this.plTosValue.PerformLayout();
            this.plVlanSetting.ResumeLayout(false);
            this.plVlanSetting.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        public Label lblAudioTosValueMark;
        public Label lblVideoTosValueMark;
        public Label lblSipTosValueMark;
        public Label lblAudioTosValue;
        public Label lblVideoTosValue;
        public Label lblSipTosValue;
        public Label lblVlanSetting;
        public Label lblVlanId;
        public Label lblVlanPriority;

        public System.Windows.Forms.Panel plTosValue;
        public System.Windows.Forms.Panel plVlanSetting;
        public Label lblVlanNotes;
    }
}
