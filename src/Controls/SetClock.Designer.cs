using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class SetClock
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
            this.cmbYear = new BaseComboBox();
            this.cmbMonth = new BaseComboBox();
            this.cmbDay = new BaseComboBox();
            this.cmbHour = new BaseComboBox();
            this.cmbMinute = new BaseComboBox();
            this.cmbSecond = new BaseComboBox();
            this.lblTimeMark = new Label();
            this.btnGetTime = new Button();
            this.btnReflectTime = new Button();
            this.cmbTimeZone = new BaseComboBox();
            this.pnlGroup1 = new Panel();
            this.rbSummerTimeOn = new BaseRadioButton();
            this.rbSummerTimeOff = new BaseRadioButton();
            this.lblAutoSummerTimeAdjustMark = new Label();
            this.pnlGroup1.SuspendLayout();
            this.SuspendLayout();
            this.cmbYear.Location = new Point(24, 10);
            this.cmbYear.Name = "cmbYear";
            this.cmbYear.Size = new Size(70, 20);
            this.cmbYear.TabIndex = 0;
            this.cmbMonth.Location = new Point(100, 10);
            this.cmbMonth.Name = "cmbMonth";
            this.cmbMonth.Size = new Size(50, 20);
            this.cmbMonth.TabIndex = 1;
            this.cmbDay.Location = new Point(156, 10);
            this.cmbDay.Name = "cmbDay";
            this.cmbDay.Size = new Size(50, 20);
            this.cmbDay.TabIndex = 2;
            this.cmbHour.Location = new Point(212, 10);
            this.cmbHour.Name = "cmbHour";
            this.cmbHour.Size = new Size(50, 20);
            this.cmbHour.TabIndex = 3;
            this.cmbMinute.Location = new Point(268, 10);
            this.cmbMinute.Name = "cmbMinute";
            this.cmbMinute.Size = new Size(50, 20);
            this.cmbMinute.TabIndex = 4;
            this.cmbSecond.Location = new Point(324, 10);
            this.cmbSecond.Name = "cmbSecond";
            this.cmbSecond.Size = new Size(50, 20);
            this.cmbSecond.TabIndex = 5;
            this.lblTimeMark.Location = new Point(380, 10);
            this.lblTimeMark.Name = "lblTimeMark";
            this.lblTimeMark.Size = new Size(14, 15);
            this.lblTimeMark.TabIndex = 6;
            this.lblTimeMark.Text = "*";
            this.lblTimeMark.ForeColor = Color.Red;
            this.btnGetTime.Location = new Point(24, 37);
            this.btnGetTime.Name = "btnGetTime";
            this.btnGetTime.Size = new Size(88, 23);
            this.btnGetTime.TabIndex = 7;
            this.btnGetTime.Text = "Get Time";
            this.btnReflectTime.Location = new Point(118, 37);
            this.btnReflectTime.Name = "btnReflectTime";
            this.btnReflectTime.Size = new Size(88, 23);
            this.btnReflectTime.TabIndex = 8;
            this.btnReflectTime.Text = "Reflect Time";
            this.cmbTimeZone.Location = new Point(24, 67);
            this.cmbTimeZone.Name = "cmbTimeZone";
            this.cmbTimeZone.Size = new Size(400, 20);
            this.cmbTimeZone.TabIndex = 9;
            this.pnlGroup1.Controls.Add(this.rbSummerTimeOn);
            this.pnlGroup1.Controls.Add(this.rbSummerTimeOff);
            this.pnlGroup1.Location = new Point(24, 94);
            this.pnlGroup1.Name = "pnlGroup1";
            this.pnlGroup1.Size = new Size(269, 31);
            this.pnlGroup1.TabIndex = 10;
            this.rbSummerTimeOn.Location = new Point(3, 3);
            this.rbSummerTimeOn.Name = "rbSummerTimeOn";
            this.rbSummerTimeOn.Size = new Size(122, 18);
            this.rbSummerTimeOn.TabIndex = 0;
            this.rbSummerTimeOn.Text = "Summer Time On";
            this.rbSummerTimeOff.Location = new Point(131, 3);
            this.rbSummerTimeOff.Name = "rbSummerTimeOff";
            this.rbSummerTimeOff.Size = new Size(129, 18);
            this.rbSummerTimeOff.TabIndex = 1;
            this.rbSummerTimeOff.Text = "Summer Time Off";
            this.lblAutoSummerTimeAdjustMark.Location = new Point(299, 94);
            this.lblAutoSummerTimeAdjustMark.Name = "lblAutoSummerTimeAdjustMark";
            this.lblAutoSummerTimeAdjustMark.Size = new Size(14, 15);
            this.lblAutoSummerTimeAdjustMark.TabIndex = 11;
            this.lblAutoSummerTimeAdjustMark.Text = "*";
            this.lblAutoSummerTimeAdjustMark.ForeColor = Color.Red;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.cmbYear);
            this.Controls.Add(this.cmbMonth);
            this.Controls.Add(this.cmbDay);
            this.Controls.Add(this.cmbHour);
            this.Controls.Add(this.cmbMinute);
            this.Controls.Add(this.cmbSecond);
            this.Controls.Add(this.lblTimeMark);
            this.Controls.Add(this.btnGetTime);
            this.Controls.Add(this.btnReflectTime);
            this.Controls.Add(this.cmbTimeZone);
            this.Controls.Add(this.pnlGroup1);
            this.Controls.Add(this.lblAutoSummerTimeAdjustMark);
            this.Name = "SetClock";
            this.Size = new Size(820, 142);
            this.pnlGroup1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseComboBox cmbYear;
        public BaseComboBox cmbMonth;
        public BaseComboBox cmbDay;
        public BaseComboBox cmbHour;
        public BaseComboBox cmbMinute;
        public BaseComboBox cmbSecond;
        public Label lblTimeMark;
        public Button btnGetTime;
        public Button btnReflectTime;
        public BaseComboBox cmbTimeZone;
        private Panel pnlGroup1;
        public BaseRadioButton rbSummerTimeOn;
        public BaseRadioButton rbSummerTimeOff;
        public Label lblAutoSummerTimeAdjustMark;
    }
}
