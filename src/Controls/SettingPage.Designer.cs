using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class SettingPage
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
            this.cmbPagingNoticsToneKind = new BaseComboBox();
            this.SuspendLayout();
            this.cmbPagingNoticsToneKind.Location = new Point(24, 10);
            this.cmbPagingNoticsToneKind.Name = "cmbPagingNoticsToneKind";
            this.cmbPagingNoticsToneKind.Size = new Size(150, 20);
            this.cmbPagingNoticsToneKind.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.cmbPagingNoticsToneKind);
            this.Name = "SettingPage";
            this.Size = new Size(820, 47);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseComboBox cmbPagingNoticsToneKind;
    }
}
