using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class FirmwareUpdate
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
            this.txtFilePath = new BaseTextBox();
            this.btnRefer = new Button();
            this.btnUpdate = new Button();
            this.SuspendLayout();
            this.txtFilePath.Location = new Point(24, 10);
            this.txtFilePath.Name = "txtFilePath";
            this.txtFilePath.Size = new Size(400, 19);
            this.txtFilePath.TabIndex = 0;
            this.btnRefer.Location = new Point(430, 10);
            this.btnRefer.Name = "btnRefer";
            this.btnRefer.Size = new Size(88, 23);
            this.btnRefer.TabIndex = 1;
            this.btnRefer.Text = "Refer";
            this.btnUpdate.Location = new Point(524, 10);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(88, 23);
            this.btnUpdate.TabIndex = 2;
            this.btnUpdate.Text = "Update";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.txtFilePath);
            this.Controls.Add(this.btnRefer);
            this.Controls.Add(this.btnUpdate);
            this.Name = "FirmwareUpdate";
            this.Size = new Size(820, 50);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseTextBox txtFilePath;
        public Button btnRefer;
        public Button btnUpdate;
    }
}
