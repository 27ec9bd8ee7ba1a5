using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class SettingBackup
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
            this.btnBackup = new Button();
            this.btnUpload = new Button();
            this.SuspendLayout();
            this.btnBackup.Location = new Point(24, 10);
            this.btnBackup.Name = "btnBackup";
            this.btnBackup.Size = new Size(88, 23);
            this.btnBackup.TabIndex = 0;
            this.btnBackup.Text = "Backup";
            this.btnUpload.Location = new Point(118, 10);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new Size(88, 23);
            this.btnUpload.TabIndex = 1;
            this.btnUpload.Text = "Upload";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.btnBackup);
            this.Controls.Add(this.btnUpload);
            this.Name = "SettingBackup";
            this.Size = new Size(820, 50);
            this.ResumeLayout(false);
        }
        #endregion

        public Button btnBackup;
        public Button btnUpload;
    }
}
