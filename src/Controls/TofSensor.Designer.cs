using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class TofSensor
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
            this.plTofSetting = new Panel();
            this.pnlGroup1 = new Panel();
            this.rbTofSensorFuncUse = new BaseRadioButton();
            this.rbTofSensorFuncNotUse = new BaseRadioButton();
            this.cmbTofCallDetectInterval = new BaseComboBox();
            this.cmbTofCallSensitive = new BaseComboBox();
            this.plTofSetting.SuspendLayout();
            this.pnlGroup1.SuspendLayout();
            this.SuspendLayout();
            this.plTofSetting.Controls.Add(this.pnlGroup1);
            this.plTofSetting.Controls.Add(this.cmbTofCallDetectInterval);
            this.plTofSetting.Controls.Add(this.cmbTofCallSensitive);
            this.plTofSetting.Location = new Point(24, 10);
            this.plTofSetting.Name = "plTofSetting";
            this.plTofSetting.Size = new Size(372, 71);
            this.plTofSetting.TabIndex = 0;
            this.pnlGroup1.Controls.Add(this.rbTofSensorFuncUse);
            this.pnlGroup1.Controls.Add(this.rbTofSensorFuncNotUse);
            this.pnlGroup1.Location = new Point(3, 3);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(360, 31);
            this.pnlGroup1.TabIndex = 0;
            this.rbTofSensorFuncUse.Location = new Point(3, 3);
            this.rbTofSensorFuncUse.Name = "rbTofSensorFuncUse";
            this.rbTofSensorFuncUse.Size = new Size(157, 18);
            this.rbTofSensorFuncUse.TabIndex = 0;
            this.rbTofSensorFuncUse.Text = "Tof Sensor Func Use";
            this.rbTofSensorFuncNotUse.Location = new Point(166, 3);
            this.rbTofSensorFuncNotUse.Name = "rbTofSensorFuncNotUse";
            this.rbTofSensorFuncNotUse.Size = new Size(185, 18);
            this.rbTofSensorFuncNotUse.TabIndex = 1;
            this.rbTofSensorFuncNotUse.Text = "Tof Sensor Func Not Use";
            this.cmbTofCallDetectInterval.Location = new Point(3, 41);
            this.cmbTofCallDetectInterval.Name = "cmbTofCallDetectInterval";
            this.cmbTofCallDetectInterval.Size = new Size(150, 20);
            this.cmbTofCallDetectInterval.TabIndex = 1;
            this.cmbTofCallSensitive.Location = new Point(159, 41);
            this.cmbTofCallSensitive.Name = "cmbTofCallSensitive";
            this.cmbTofCallSensitive.Size = new Size(150, 20);
            this.cmbTofCallSensitive.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.plTofSetting);
            this.Name = "TofSensor";
            this.Size = new Size(820, 98);
            this.plTofSetting.ResumeLayout(false);
            this.pnlGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public Panel plTofSetting;
        private Panel pnlGroup1;
        public BaseRadioButton rbTofSensorFuncUse;
        public BaseRadioButton rbTofSensorFuncNotUse;
        public BaseComboBox cmbTofCallDetectInterval;
        public BaseComboBox cmbTofCallSensitive;
    }
}
