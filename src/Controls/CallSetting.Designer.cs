using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class CallSetting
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
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Name = "CallSetting";
            this.Size = new Size(820, 20);
            this.ResumeLayout(false);
        }
        #endregion

    }
}
