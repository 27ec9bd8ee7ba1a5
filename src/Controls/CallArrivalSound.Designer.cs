using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class CallArrivalSound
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
            this.cmbCallArrivalSound = new BaseComboBox();
            this.lblCallArrivalSoundMark = new Label();
            this.cmbArraivalPriority = new BaseComboBox();
            this.cmbRingingCount = new BaseComboBox();
            this.lblRingingCountMark = new Label();
            this.cmbRingingCountCallBtn = new BaseComboBox();
            this.lblRingingCountCallBtnMark = new Label();
            this.cmbRingingCountContactInput = new BaseComboBox();
            this.lblRingingCountContactInputMark = new Label();
            this.plAutoAnswer = new Panel();
            this.rbOn = new BaseRadioButton();
            this.rbOff = new BaseRadioButton();
            this.lblAutoAnswerMark = new Label();
            this.ButtonSoundListGrid = new BaseGrid();
            this.ContactSoundListGrid = new BaseGrid();
            this.plAutoAnswer.SuspendLayout();
            this.SuspendLayout();
            this.cmbCallArrivalSound.Location = new Point(24, 10);
            this.cmbCallArrivalSound.Name = "cmbCallArrivalSound";
            this.cmbCallArrivalSound.Size = new Size(150, 20);
            this.cmbCallArrivalSound.TabIndex = 0;
            this.lblCallArrivalSoundMark.Location = new Point(180, 10);
            this.lblCallArrivalSoundMark.Name = "lblCallArrivalSoundMark";
            this.lblCallArrivalSoundMark.Size = new Size(14, 15);
            this.lblCallArrivalSoundMark.TabIndex = 1;
            this.lblCallArrivalSoundMark.Text = "*";
            this.lblCallArrivalSoundMark.ForeColor = Color.Red;
            this.cmbArraivalPriority.Location = new Point(24, 37);
            this.cmbArraivalPriority.Name = "cmbArraivalPriority";
            this.cmbArraivalPriority.Size = new Size(150, 20);
            this.cmbArraivalPriority.TabIndex = 2;
            this.cmbRingingCount.Location = new Point(24, 64);
            this.cmbRingingCount.Name = "cmbRingingCount";
            this.cmbRingingCount.Size = new Size(150, 20);
            this.cmbRingingCount.TabIndex = 3;
            this.lblRingingCountMark.Location = new Point(180, 64);
            this.lblRingingCountMark.Name = "lblRingingCountMark";
            this.lblRingingCountMark.Size = new Size(14, 15);
            this.lblRingingCountMark.TabIndex = 4;
            this.lblRingingCountMark.Text = "*";
            this.lblRingingCountMark.ForeColor = Color.Red;
            this.cmbRingingCountCallBtn.Location = new Point(24, 91);
            this.cmbRingingCountCallBtn.Name = "cmbRingingCountCallBtn";
            this.cmbRingingCountCallBtn.Size = new Size(150, 20);
            this.cmbRingingCountCallBtn.TabIndex = 5;
            this.lblRingingCountCallBtnMark.Location = new Point(180, 91);
            this.lblRingingCountCallBtnMark.Name = "lblRingingCountCallBtnMark";
            this.lblRingingCountCallBtnMark.Size = new Size(14, 15);
            this.lblRingingCountCallBtnMark.TabIndex = 6;
            this.lblRingingCountCallBtnMark.Text = "*";
            this.lblRingingCountCallBtnMark.ForeColor = Color.Red;
            this.cmbRingingCountContactInput.Location = new Point(24, 118);
            this.cmbRingingCountContactInput.Name = "cmbRingingCountContactInput";
            this.cmbRingingCountContactInput.Size = new Size(150, 20);
            this.cmbRingingCountContactInput.TabIndex = 7;
            this.lblRingingCountContactInputMark.Location = new Point(180, 118);
            this.lblRingingCountContactInputMark.Name = "lblRingingCountContactInputMark";
            this.lblRingingCountContactInputMark.Size = new Size(14, 15);
            this.lblRingingCountContactInputMark.TabIndex = 8;
            this.lblRingingCountContactInputMark.Text = "*";
            this.lblRingingCountContactInputMark.ForeColor = Color.Red;
            this.plAutoAnswer.Controls.Add(this.rbOn);
            this.plAutoAnswer.Controls.Add(this.rbOff);
            this.plAutoAnswer.Location = new Point(24, 145);
            this.plAutoAnswer.Name = "plAutoAnswer";
            this.plAutoAnswer.Size = new Size(218, 31);
            this.plAutoAnswer.TabIndex = 9;
            this.rbOn.Location = new Point(3, 3);
            this.rbOn.Name = "rbOn";
            this.rbOn.Size = new Size(100, 18);
            this.rbOn.TabIndex = 0;
            this.rbOn.Text = "On";
            this.rbOff.Location = new Point(109, 3);
            this.rbOff.Name = "rbOff";
            this.rbOff.Size = new Size(100, 18);
            this.rbOff.TabIndex = 1;
            this.rbOff.Text = "Off";
            this.lblAutoAnswerMark.Location = new Point(248, 145);
            this.lblAutoAnswerMark.Name = "lblAutoAnswerMark";
            this.lblAutoAnswerMark.Size = new Size(14, 15);
            this.lblAutoAnswerMark.TabIndex = 10;
            this.lblAutoAnswerMark.Text = "*";
            this.lblAutoAnswerMark.ForeColor = Color.Red;
            this.ButtonSoundListGrid.Location = new Point(24, 183);
            this.ButtonSoundListGrid.Name = "ButtonSoundListGrid";
            this.ButtonSoundListGrid.Size = new Size(900, 150);
            this.ButtonSoundListGrid.TabIndex = 11;
            this.ContactSoundListGrid.Location = new Point(24, 340);
            this.ContactSoundListGrid.Name = "ContactSoundListGrid";
            this.ContactSoundListGrid.Size = new Size(900, 150);
            this.ContactSoundListGrid.TabIndex = 12;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.cmbCallArrivalSound);
            this.Controls.Add(this.lblCallArrivalSoundMark);
            this.Controls.Add(this.cmbArraivalPriority);
            this.Controls.Add(this.cmbRingingCount);
            this.Controls.Add(this.lblRingingCountMark);
            this.Controls.Add(this.cmbRingingCountCallBtn);
            this.Controls.Add(this.lblRingingCountCallBtnMark);
            this.Controls.Add(this.cmbRingingCountContactInput);
            this.Controls.Add(this.lblRingingCountContactInputMark);
            this.Controls.Add(this.plAutoAnswer);
            this.Controls.Add(this.lblAutoAnswerMark);
            this.Controls.Add(this.ButtonSoundListGrid);
            this.Controls.Add(this.ContactSoundListGrid);
            this.Name = "CallArrivalSound";
            this.Size = new Size(954, 507);
            this.plAutoAnswer.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseComboBox cmbCallArrivalSound;
        public Label lblCallArrivalSoundMark;
        public BaseComboBox cmbArraivalPriority;
        public BaseComboBox cmbRingingCount;
        public Label lblRingingCountMark;
        public BaseComboBox cmbRingingCountCallBtn;
        public Label lblRingingCountCallBtnMark;
        public BaseComboBox cmbRingingCountContactInput;
        public Label lblRingingCountContactInputMark;
        public Panel plAutoAnswer;
        public BaseRadioButton rbOn;
        public BaseRadioButton rbOff;
        public Label lblAutoAnswerMark;
        public BaseGrid ButtonSoundListGrid;
        public BaseGrid ContactSoundListGrid;
    }
}
