using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class LocationMessage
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

        #region Component Designer generated code
        private void InitializeComponent()
        {
            this.cmbMessage = new BaseComboBox();
            this.lblAuthenticationKey = new Label();
            this.lblMessageSelection = new Label();
            this.lblAuthenticationKey01 = new Label();
            this.txtAuthenticationKey01 = new BaseTextBox();
            this.lblMessageSelection01 = new Label();
            this.cmbMessage01 = new BaseComboBox();
            this.lblAuthenticationKey02 = new Label();
            this.txtAuthenticationKey02 = new BaseTextBox();
            this.lblMessageSelection02 = new Label();
            this.cmbMessage02 = new BaseComboBox();
            this.lblAuthenticationKey03 = new Label();
            this.txtAuthenticationKey03 = new BaseTextBox();
            this.lblMessageSelection03 = new Label();
            this.cmbMessage03 = new BaseComboBox();
            this.lblAuthenticationKey04 = new Label();
            this.txtAuthenticationKey04 = new BaseTextBox();
            this.lblMessageSelection04 = new Label();
            this.cmbMessage04 = new BaseComboBox();
            this.SuspendLayout();
            this.cmbMessage.Location = new Point(24, 10);
            this.cmbMessage.Name = "cmbMessage";
            this.cmbMessage.Size = new Size(150, 20);
            this.cmbMessage.TabIndex = 0;
            this.lblAuthenticationKey.Location = new Point(24, 37);
            this.lblAuthenticationKey.Name = "lblAuthenticationKey";
            this.lblAuthenticationKey.Size = new Size(200, 15);
            this.lblAuthenticationKey.TabIndex = 1;
            this.lblAuthenticationKey.Text = "Authentication Key";
            this.lblMessageSelection.Location = new Point(230, 37);
            this.lblMessageSelection.Name = "lblMessageSelection";
            this.lblMessageSelection.Size = new Size(160, 15);
            this.lblMessageSelection.TabIndex = 2;
            this.lblMessageSelection.Text = "Message Selection";
            this.lblAuthenticationKey01.Location = new Point(24, 59);
            this.lblAuthenticationKey01.Name = "lblAuthenticationKey01";
            this.lblAuthenticationKey01.Size = new Size(60, 15);
            this.lblAuthenticationKey01.TabIndex = 3;
            this.lblAuthenticationKey01.Text = "Authentication Key01";
            this.txtAuthenticationKey01.Location = new Point(90, 59);
            this.txtAuthenticationKey01.Name = "txtAuthenticationKey01";
            this.txtAuthenticationKey01.Size = new Size(150, 19);
            this.txtAuthenticationKey01.TabIndex = 4;
            this.lblMessageSelection01.Location = new Point(246, 59);
            this.lblMessageSelection01.Name = "lblMessageSelection01";
            this.lblMessageSelection01.Size = new Size(60, 15);
            this.lblMessageSelection01.TabIndex = 5;
            this.lblMessageSelection01.Text = "Message Selection01";
            this.cmbMessage01.Location = new Point(312, 59);
            this.cmbMessage01.Name = "cmbMessage01";
            this.cmbMessage01.Size = new Size(150, 20);
            this.cmbMessage01.TabIndex = 6;
            this.lblAuthenticationKey02.Location = new Point(24, 86);
            this.lblAuthenticationKey02.Name = "lblAuthenticationKey02";
            this.lblAuthenticationKey02.Size = new Size(60, 15);
            this.lblAuthenticationKey02.TabIndex = 7;
            this.lblAuthenticationKey02.Text = "Authentication Key02";
            this.txtAuthenticationKey02.Location = new Point(90, 86);
            this.txtAuthenticationKey02.Name = "txtAuthenticationKey02";
            this.txtAuthenticationKey02.Size = new Size(150, 19);
            this.txtAuthenticationKey02.TabIndex = 8;
            this.lblMessageSelection02.Location = new Point(246, 86);
            this.lblMessageSelection02.Name = "lblMessageSelection02";
            this.lblMessageSelection02.Size = new Size(60, 15);
            this.lblMessageSelection02.TabIndex = 9;
            this.lblMessageSelection02.Text = "Message Selection02";
            this.cmbMessage02.Location = new Point(312, 86);
            this.cmbMessage02.Name = "cmbMessage02";
            this.cmbMessage02.Size = new Size(150, 20);
            this.cmbMessage02.TabIndex = 10;
            this.lblAuthenticationKey03.Location = new Point(24, 113);
            this.lblAuthenticationKey03.Name = "lblAuthenticationKey03";
            this.lblAuthenticationKey03.Size = new Size(60, 15);
            this.lblAuthenticationKey03.TabIndex = 11;
            this.lblAuthenticationKey03.Text = "Authentication Key03";
            this.txtAuthenticationKey03.Location = new Point(90, 113);
            this.txtAuthenticationKey03.Name = "txtAuthenticationKey03";
            this.txtAuthenticationKey03.Size = new Size(150, 19);
            this.txtAuthenticationKey03.TabIndex = 12;
            this.lblMessageSelection03.Location = new Point(246, 113);
            this.lblMessageSelection03.Name = "lblMessageSelection03";
            this.lblMessageSelection03.Size = new Size(60, 15);
            this.lblMessageSelection03.TabIndex = 13;
            this.lblMessageSelection03.Text = "Message Selection03";
            this.cmbMessage03.Location = new Point(312, 113);
            this.cmbMessage03.Name = "cmbMessage03";
            this.cmbMessage03.Size = new Size(150, 20);
            this.cmbMessage03.TabIndex = 14;
            this.lblAuthenticationKey04.Location = new Point(24, 140);
            this.lblAuthenticationKey04.Name = "lblAuthenticationKey04";
            this.lblAuthenticationKey04.Size = new Size(60, 15);
            this.lblAuthenticationKey04.TabIndex = 15;
            this.lblAuthenticationKey04.Text = "Authentication Key04";
            this.txtAuthenticationKey04.Location = new Point(90, 140);
            this.txtAuthenticationKey04.Name = "txtAuthenticationKey04";
            this.txtAuthenticationKey04.Size = new Size(150, 19);
            this.txtAuthenticationKey04.TabIndex = 16;
            this.lblMessageSelection04.Location = new Point(246, 140);
            this.lblMessageSelection04.Name = "lblMessageSelection04";
            this.lblMessageSelection04.Size = new Size(60, 15);
            this.lblMessageSelection04.TabIndex = 17;
            this.lblMessageSelection04.Text = "Message Selection04";
            this.cmbMessage04.Location = new Point(312, 140);
            this.cmbMessage04.Name = "cmbMessage04";
            this.cmbMessage04.Size = new Size(150, 20);
            this.cmbMessage04.TabIndex = 18;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.cmbMessage);
            this.Controls.Add(this.lblAuthenticationKey);
            this.Controls.Add(this.lblMessageSelection);
            this.Controls.Add(this.lblAuthenticationKey01);
            this.Controls.Add(this.txtAuthenticationKey01);
            this.Controls.Add(this.lblMessageSelection01);
            this.Controls.Add(this.cmbMessage01);
            this.Controls.Add(this.lblAuthenticationKey02);
            this.Controls.Add(this.txtAuthenticationKey02);
            this.Controls.Add(this.lblMessageSelection02);
            this.Controls.Add(this.cmbMessage02);
            this.Controls.Add(this.lblAuthenticationKey03);
            this.Controls.Add(this.txtAuthenticationKey03);
            this.Controls.Add(this.lblMessageSelection03);
            this.Controls.Add(this.cmbMessage03);
            this.Controls.Add(this.lblAuthenticationKey04);
            this.Controls.Add(this.txtAuthenticationKey04);
            this.Controls.Add(this.lblMessageSelection04);
            this.Controls.Add(this.cmbMessage04);
            this.Name = "LocationMessage";
            this.Size = new Size(820, 177);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseComboBox cmbMessage;
        public Label lblAuthenticationKey;
        public Label lblMessageSelection;
        public Label lblAuthenticationKey01;
        public BaseTextBox txtAuthenticationKey01;
        public Label lblMessageSelection01;
        public BaseComboBox cmbMessage01;
        public Label lblAuthenticationKey02;
        public BaseTextBox txtAuthenticationKey02;
        public Label lblMessageSelection02;
        public BaseComboBox cmbMessage02;
        public Label lblAuthenticationKey03;
        public BaseTextBox txtAuthenticationKey03;
        public Label lblMessageSelection03;
        public BaseComboBox cmbMessage03;
        public Label lblAuthenticationKey04;
        public BaseTextBox txtAuthenticationKey04;
        public Label lblMessageSelection04;
        public BaseComboBox cmbMessage04;
    }
}
