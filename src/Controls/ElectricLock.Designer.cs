using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class ElectricLock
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
            this.lblNotes = new Label();
            this.m_Grid = new BaseGrid();
            this.SuspendLayout();
            this.lblNotes.Location = new Point(24, 10);
            this.lblNotes.Name = "lblNotes";
            this.lblNotes.Size = new Size(600, 15);
            this.lblNotes.TabIndex = 0;
            this.lblNotes.Text = "Notes";
            this.m_Grid.Location = new Point(24, 32);
            this.m_Grid.Name = "m_Grid";
            this.m_Grid.Size = new Size(800, 200);
            this.m_Grid.TabIndex = 1;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.lblNotes);
            this.Controls.Add(this.m_Grid);
            this.Name = "ElectricLock";
            this.Size = new Size(854, 249);
            this.ResumeLayout(false);
        }
        #endregion

        public Label lblNotes;
        public BaseGrid m_Grid;
    }
}
