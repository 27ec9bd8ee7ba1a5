using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class NetWorkCameraLink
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
            this.gdProfile = new BaseGrid();
            this.lblEventRegister = new Label();
            this.btnRegistEvent = new Button();
            this.cmbEventSound = new BaseComboBox();
            this.lblEventSoundMark = new Label();
            this.cmbEventSoundCount = new BaseComboBox();
            this.lblEventSoundCountMark = new Label();
            this.gdEvent = new BaseGrid();
            this.lblCallNumberNotes = new Label();
            this.lblCallNumberRange = new Label();
            this.lblIDRange = new Label();
            this.lblPasswordRange = new Label();
            this.SuspendLayout();
            this.gdProfile.Location = new Point(24, 10);
            this.gdProfile.Name = "gdProfile";
            this.gdProfile.Size = new Size(800, 150);
            this.gdProfile.TabIndex = 0;
            this.lblEventRegister.Location = new Point(24, 167);
            this.lblEventRegister.Name = "lblEventRegister";
            this.lblEventRegister.Size = new Size(200, 15);
            this.lblEventRegister.TabIndex = 1;
            this.lblEventRegister.Text = "Event Register";
            this.btnRegistEvent.Location = new Point(230, 167);
            this.btnRegistEvent.Name = "btnRegistEvent";
            this.btnRegistEvent.Size = new Size(88, 23);
            this.btnRegistEvent.TabIndex = 2;
            this.btnRegistEvent.Text = "Regist Event";
            this.cmbEventSound.Location = new Point(24, 197);
            this.cmbEventSound.Name = "cmbEventSound";
            this.cmbEventSound.Size = new Size(150, 20);
            this.cmbEventSound.TabIndex = 3;
            this.lblEventSoundMark.Location = new Point(180, 197);
            this.lblEventSoundMark.Name = "lblEventSoundMark";
            this.lblEventSoundMark.Size = new Size(14, 15);
            this.lblEventSoundMark.TabIndex = 4;
            this.lblEventSoundMark.Text = "*";
            this.lblEventSoundMark.ForeColor = Color.Red;
            this.cmbEventSoundCount.Location = new Point(24, 224);
            this.cmbEventSoundCount.Name = "cmbEventSoundCount";
            this.cmbEventSoundCount.Size = new Size(150, 20);
            this.cmbEventSoundCount.TabIndex = 5;
            this.lblEventSoundCountMark.Location = new Point(180, 224);
            this.lblEventSoundCountMark.Name = "lblEventSoundCountMark";
            this.lblEventSoundCountMark.Size = new Size(14, 15);
            this.lblEventSoundCountMark.TabIndex = 6;
            this.lblEventSoundCountMark.Text = "*";
            this.lblEventSoundCountMark.ForeColor = Color.Red;
            this.gdEvent.Location = new Point(24, 251);
            this.gdEvent.Name = "gdEvent";
            this.gdEvent.Size = new Size(1300, 200);
            this.gdEvent.TabIndex = 7;
            this.lblCallNumberNotes.Location = new Point(24, 458);
            this.lblCallNumberNotes.Name = "lblCallNumberNotes";
            this.lblCallNumberNotes.Size = new Size(200, 15);
            this.lblCallNumberNotes.TabIndex = 8;
            this.lblCallNumberNotes.Text = "Call Number Notes";
            this.lblCallNumberRange.Location = new Point(230, 458);
            this.lblCallNumberRange.Name = "lblCallNumberRange";
            this.lblCallNumberRange.Size = new Size(160, 15);
            this.lblCallNumberRange.TabIndex = 9;
            this.lblCallNumberRange.Text = "Call Number Range";
            this.lblIDRange.Location = new Point(396, 458);
            this.lblIDRange.Name = "lblIDRange";
            this.lblIDRange.Size = new Size(160, 15);
            this.lblIDRange.TabIndex = 10;
            this.lblIDRange.Text = "IDRange";
            this.lblPasswordRange.Location = new Point(562, 458);
            this.lblPasswordRange.Name = "lblPasswordRange";
            this.lblPasswordRange.Size = new Size(160, 15);
            this.lblPasswordRange.TabIndex = 11;
            this.lblPasswordRange.Text = "Password Range";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.gdProfile);
            this.Controls.Add(this.lblEventRegister);
            this.Controls.Add(this.btnRegistEvent);
            this.Controls.Add(this.cmbEventSound);
            this.Controls.Add(this.lblEventSoundMark);
            this.Controls.Add(this.cmbEventSoundCount);
            this.Controls.Add(this.lblEventSoundCountMark);
            this.Controls.Add(this.gdEvent);
            this.Controls.Add(this.lblCallNumberNotes);
            this.Controls.Add(this.lblCallNumberRange);
            this.Controls.Add(this.lblIDRange);
            this.Controls.Add(this.lblPasswordRange);
            this.Name = "NetWorkCameraLink";
            this.Size = new Size(1354, 490);
            this.ResumeLayout(false);
        }
        #endregion

        public BaseGrid gdProfile;
        public Label lblEventRegister;
        public Button btnRegistEvent;
        public BaseComboBox cmbEventSound;
        public Label lblEventSoundMark;
        public BaseComboBox cmbEventSoundCount;
        public Label lblEventSoundCountMark;
        public BaseGrid gdEvent;
        public Label lblCallNumberNotes;
        public Label lblCallNumberRange;
        public Label lblIDRange;
        public Label lblPasswordRange;
    }
}
