using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class SystemExtSetting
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
            this.pnlGroup1 = new Panel();
            this.rbExtOn = new BaseRadioButton();
            this.rbExtOff = new BaseRadioButton();
            this.pnlGroup1.SuspendLayout();
            this.SuspendLayout();
            this.pnlGroup1.Controls.Add(this.rbExtOn);
            this.pnlGroup1.Controls.Add(this.rbExtOff);
            this.pnlGroup1.Location = new Point(24, 10);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(218, 31);
            this.pnlGroup1.TabIndex = 0;
            this.rbExtOn.Location = new Point(3, 3);
            this.rbExtOn.Name = "rbExtOn";
            this.rbExtOn.Size = new Size(100, 18);
            this.rbExtOn.TabIndex = 0;
            this.rbExtOn.Text = "Ext On";
            this.rbExtOff.Location = new Point(109, 3);
            this.rbExtOff.Name = "rbExtOff";
            this.rbExtOff.Size = new Size(100, 18);
            this.rbExtOff.TabIndex = 1;
            this.rbExtOff.Text = "Ext Off";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.pnlGroup1);
            this.Name = "SystemExtSetting";
            this.Size = new Size(820, 58);
            this.pnlGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        private Panel pnlGroup1;
        public BaseRadioButton rbExtOn;
        public BaseRadioButton rbExtOff;
    }
}
