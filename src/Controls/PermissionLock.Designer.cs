namespace SupportTool.Controls
{
    partial class PermissionLock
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

        private void InitializeComponent()
        {
            this.lblPermissionLock = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblLock = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbLockOn = new BaseRadioButton();
            this.rbLockOff = new BaseRadioButton();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblPermissionLock
            // 
            this.lblPermissionLock.AutoSize = true;
            this.lblPermissionLock.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPermissionLock.ForeColor = System.Drawing.Color.Blue;
            this.lblPermissionLock.Location = new System.Drawing.Point(24, 20);
            this.lblPermissionLock.Name = "lblPermissionLock";
            this.lblPermissionLock.Size = new System.Drawing.Size(97, 19);
            this.lblPermissionLock.TabIndex = 1;
            this.lblPermissionLock.Text = "●権限ﾛｯｸ";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1600;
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
            this.shapeContainer1.Size = new System.Drawing.Size(1600, 97);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblLock
            // 
            this.lblLock.AutoSize = true;
            this.lblLock.Location = new System.Drawing.Point(48, 56);
            this.lblLock.Name = "lblLock";
            this.lblLock.Size = new System.Drawing.Size(24, 12);
            this.lblLock.TabIndex = 2;
            this.lblLock.Text = "ﾛｯｸ";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rbLockOn);
            this.panel1.Controls.Add(this.rbLockOff);
            this.panel1.Location = new System.Drawing.Point(335, 48);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(281, 23);
            this.panel1.TabIndex = 3;
            // 
            // rbLockOn
            // 
            this.rbLockOn.AutoSize = true;
            this.rbLockOn.BackColor = System.Drawing.Color.Transparent;
            this.rbLockOn.KeyName = "";
            this.rbLockOn.Location = new System.Drawing.Point(3, 4);
            this.rbLockOn.Name = "rbLockOn";
            this.rbLockOn.Size = new System.Drawing.Size(61, 16);
            this.rbLockOn.TabIndex = 0;
            this.rbLockOn.Text = "ﾛｯｸする";
            this.rbLockOn.UseVisualStyleBackColor = false;
            this.rbLockOn.Value = null;
            // 
            // rbLockOff
            // 
            this.rbLockOff.AutoSize = true;
            this.rbLockOff.BackColor = System.Drawing.Color.Transparent;
            this.rbLockOff.Checked = true;
            this.rbLockOff.KeyName = "";
            this.rbLockOff.Location = new System.Drawing.Point(137, 4);
            this.rbLockOff.Name = "rbLockOff";
            this.rbLockOff.Size = new System.Drawing.Size(71, 16);
            this.rbLockOff.TabIndex = 1;
            this.rbLockOff.TabStop = true;
            this.rbLockOff.Text = "ﾛｯｸしない";
            this.rbLockOff.UseVisualStyleBackColor = false;
            this.rbLockOff.Value = "1";
            // 
            // PermissionLock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.lblLock);
            this.Controls.Add(this.lblPermissionLock);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "PermissionLock";
            this.Size = new System.Drawing.Size(1600, 97);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblPermissionLock;
        private Microsoft.VisualBasic.PowerPacks.ShapeContainer shapeContainer1;
        private Microsoft.VisualBasic.PowerPacks.LineShape lineShape1;
        private System.Windows.Forms.Label lblLock;
        public System.Windows.Forms.Panel panel1;
        public BaseRadioButton rbLockOn;
        public BaseRadioButton rbLockOff;
    }
}
