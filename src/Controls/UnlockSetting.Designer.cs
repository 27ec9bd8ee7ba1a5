using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class UnlockSetting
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
            this.cmbGroupNumber = new BaseComboBox();
            this.pnlGroup1 = new Panel();
            this.rbUnlockPermit = new BaseRadioButton();
            this.rbUnlockNotPermit = new BaseRadioButton();
            this.UnlockKeyListGrid = new BaseGrid();
            this.pnlGroup1.SuspendLayout();
            this.SuspendLayout();
            this.cmbGroupNumber.Location = new Point(24, 10);
            this.cmbGroupNumber.Name = "cmbGroupNumber";
            this.cmbGroupNumber.Size = new Size(150, 20);
            this.cmbGroupNumber.TabIndex = 0;
            this.pnlGroup1.Controls.Add(this.rbUnlockPermit);
            this.pnlGroup1.Controls.Add(this.rbUnlockNotPermit);
            this.pnlGroup1.Location = new Point(24, 37);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(276, 31);
            this.pnlGroup1.TabIndex = 1;
            this.rbUnlockPermit.Location = new Point(3, 3);
            this.rbUnlockPermit.Name = "rbUnlockPermit";
            this.rbUnlockPermit.Size = new Size(115, 18);
            this.rbUnlockPermit.TabIndex = 0;
            this.rbUnlockPermit.Text = "Unlock Permit";
            this.rbUnlockNotPermit.Location = new Point(124, 3);
            this.rbUnlockNotPermit.Name = "rbUnlockNotPermit";
            this.rbUnlockNotPermit.Size = new Size(143, 18);
            this.rbUnlockNotPermit.TabIndex = 1;
            this.rbUnlockNotPermit.Text = "Unlock Not Permit";
            this.UnlockKeyListGrid.Location = new Point(24, 75);
            this.UnlockKeyListGrid.Name = "UnlockKeyListGrid";
            this.UnlockKeyListGrid.Size = new Size(700, 200);
            this.UnlockKeyListGrid.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.cmbGroupNumber);
            this.Controls.Add(this.pnlGroup1);
            this.Controls.Add(this.UnlockKeyListGrid);
            this.Name = "UnlockSetting";
            this.Size = new Size(820, 292);
            this.pnlGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseComboBox cmbGroupNumber;
        private Panel pnlGroup1;
        public BaseRadioButton rbUnlockPermit;
        public BaseRadioButton rbUnlockNotPermit;
        public BaseGrid UnlockKeyListGrid;
    }
}
