using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class AddressBook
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
            this.gdInterphoneList = new BaseGrid();
            this.btnIpTermRegist = new Button();
            this.gdIpTerminalList = new BaseGrid();
            this.btnNwCameraRegist = new Button();
            this.gdNwCameraList = new BaseGrid();
            this.SuspendLayout();
            this.gdInterphoneList.Location = new Point(24, 10);
            this.gdInterphoneList.Name = "gdInterphoneList";
            this.gdInterphoneList.Size = new Size(1300, 200);
            this.gdInterphoneList.TabIndex = 0;
            this.btnIpTermRegist.Location = new Point(24, 217);
            this.btnIpTermRegist.Name = "btnIpTermRegist";
            this.btnIpTermRegist.Size = new Size(88, 23);
            this.btnIpTermRegist.TabIndex = 1;
            this.btnIpTermRegist.Text = "Ip Term Regist";
            this.gdIpTerminalList.Location = new Point(24, 247);
            this.gdIpTerminalList.Name = "gdIpTerminalList";
            this.gdIpTerminalList.Size = new Size(1300, 200);
            this.gdIpTerminalList.TabIndex = 2;
            this.btnNwCameraRegist.Location = new Point(24, 454);
            this.btnNwCameraRegist.Name = "btnNwCameraRegist";
            this.btnNwCameraRegist.Size = new Size(130, 23);
            this.btnNwCameraRegist.TabIndex = 3;
            this.btnNwCameraRegist.Text = "Nw Camera Regist";
            this.gdNwCameraList.Location = new Point(24, 484);
            this.gdNwCameraList.Name = "gdNwCameraList";
            this.gdNwCameraList.Size = new Size(1300, 200);
            this.gdNwCameraList.TabIndex = 4;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.gdInterphoneList);
            this.Controls.Add(this.btnIpTermRegist);
            this.Controls.Add(this.gdIpTerminalList);
            this.Controls.Add(this.btnNwCameraRegist);
            this.Controls.Add(this.gdNwCameraList);
            this.Name = "AddressBook";
            this.Size = new Size(1354, 701);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseGrid gdInterphoneList;
        public Button btnIpTermRegist;
        public BaseGrid gdIpTerminalList;
        public Button btnNwCameraRegist;
        public BaseGrid gdNwCameraList;
    }
}
