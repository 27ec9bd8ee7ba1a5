using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    partial class Chime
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
            this.lblWeeklySchedule = new Label();
            this.gdWeeklySchedule = new BaseGrid();
            this.cldIndividualSchedule = new ColorMonthCalendar();
            this.gdIndividualSchedule = new BaseGrid();
            this.lblIndividualListTitle = new Label();
            this.lblNumberOfEntries = new Label();
            this.lblIndStartHM = new Label();
            this.lblIndStartHour = new Label();
            this.cmbIndStartHour = new BaseComboBox();
            this.lblIndStartMinute = new Label();
            this.cmbIndStartMinute = new BaseComboBox();
            this.lblIndChimeSoundSelection = new Label();
            this.cmbIndChimeSound = new BaseComboBox();
            this.btnAdd = new Button();
            this.SuspendLayout();
            this.lblWeeklySchedule.Location = new Point(24, 10);
            this.lblWeeklySchedule.Name = "lblWeeklySchedule";
            this.lblWeeklySchedule.Size = new Size(200, 15);
            this.lblWeeklySchedule.TabIndex = 0;
            this.lblWeeklySchedule.Text = "Weekly Schedule";
            this.gdWeeklySchedule.Location = new Point(24, 32);
            this.gdWeeklySchedule.Name = "gdWeeklySchedule";
            this.gdWeeklySchedule.Size = new Size(1100, 260);
            this.gdWeeklySchedule.TabIndex = 1;
            this.cldIndividualSchedule.Location = new Point(24, 299);
            this.cldIndividualSchedule.Name = "cldIndividualSchedule";
            this.cldIndividualSchedule.TabIndex = 2;
            this.gdIndividualSchedule.Location = new Point(260, 299);
            this.gdIndividualSchedule.Name = "gdIndividualSchedule";
            this.gdIndividualSchedule.Size = new Size(500, 165);
            this.gdIndividualSchedule.TabIndex = 3;
            this.lblIndividualListTitle.Location = new Point(24, 471);
            this.lblIndividualListTitle.Name = "lblIndividualListTitle";
            this.lblIndividualListTitle.Size = new Size(300, 15);
            this.lblIndividualListTitle.TabIndex = 4;
            this.lblIndividualListTitle.Text = "Individual List Title";
            this.lblNumberOfEntries.Location = new Point(330, 471);
            this.lblNumberOfEntries.Name = "lblNumberOfEntries";
            this.lblNumberOfEntries.Size = new Size(160, 15);
            this.lblNumberOfEntries.TabIndex = 5;
            this.lblNumberOfEntries.Text = "Number Of Entries";
            this.lblIndStartHM.Location = new Point(24, 493);
            this.lblIndStartHM.Name = "lblIndStartHM";
            this.lblIndStartHM.Size = new Size(60, 15);
            this.lblIndStartHM.TabIndex = 6;
            this.lblIndStartHM.Text = "Ind Start HM";
            this.lblIndStartHour.Location = new Point(90, 493);
            this.lblIndStartHour.Name = "lblIndStartHour";
            this.lblIndStartHour.Size = new Size(30, 15);
            this.lblIndStartHour.TabIndex = 7;
            this.lblIndStartHour.Text = "Ind Start Hour";
            this.cmbIndStartHour.Location = new Point(126, 493);
            this.cmbIndStartHour.Name = "cmbIndStartHour";
            this.cmbIndStartHour.Size = new Size(60, 20);
            this.cmbIndStartHour.TabIndex = 8;
            this.lblIndStartMinute.Location = new Point(192, 493);
            this.lblIndStartMinute.Name = "lblIndStartMinute";
            this.lblIndStartMinute.Size = new Size(30, 15);
            this.lblIndStartMinute.TabIndex = 9;
            this.lblIndStartMinute.Text = "Ind Start Minute";
            this.cmbIndStartMinute.Location = new Point(228, 493);
            this.cmbIndStartMinute.Name = "cmbIndStartMinute";
            this.cmbIndStartMinute.Size = new Size(60, 20);
            this.cmbIndStartMinute.TabIndex = 10;
            this.lblIndChimeSoundSelection.Location = new Point(294, 493);
            this.lblIndChimeSoundSelection.Name = "lblIndChimeSoundSelection";
            this.lblIndChimeSoundSelection.Size = new Size(90, 15);
            this.lblIndChimeSoundSelection.TabIndex = 11;
            this.lblIndChimeSoundSelection.Text = "Ind Chime Sound Selection";
            this.cmbIndChimeSound.Location = new Point(390, 493);
            this.cmbIndChimeSound.Name = "cmbIndChimeSound";
            this.cmbIndChimeSound.Size = new Size(150, 20);
            this.cmbIndChimeSound.TabIndex = 12;
            this.btnAdd.Location = new Point(546, 493);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new Size(88, 23);
            this.btnAdd.TabIndex = 13;
            this.btnAdd.Text = "Add";
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.LightYellow;
            this.Controls.Add(this.lblWeeklySchedule);
            this.Controls.Add(this.gdWeeklySchedule);
            this.Controls.Add(this.cldIndividualSchedule);
            this.Controls.Add(this.gdIndividualSchedule);
            this.Controls.Add(this.lblIndividualListTitle);
            this.Controls.Add(this.lblNumberOfEntries);
            this.Controls.Add(this.lblIndStartHM);
            this.Controls.Add(this.lblIndStartHour);
            this.Controls.Add(this.cmbIndStartHour);
            this.Controls.Add(this.lblIndStartMinute);
            this.Controls.Add(this.cmbIndStartMinute);
            this.Controls.Add(this.lblIndChimeSoundSelection);
            this.Controls.Add(this.cmbIndChimeSound);
            this.Controls.Add(this.btnAdd);
            this.Name = "Chime";
            this.Size = new Size(1154, 533);
            this.ResumeLayout(false);
        }
        #endregion

        public Label lblWeeklySchedule;
        public BaseGrid gdWeeklySchedule;
        public ColorMonthCalendar cldIndividualSchedule;
        public BaseGrid gdIndividualSchedule;
        public Label lblIndividualListTitle;
        public Label lblNumberOfEntries;
        public Label lblIndStartHM;
        public Label lblIndStartHour;
        public BaseComboBox cmbIndStartHour;
        public Label lblIndStartMinute;
        public BaseComboBox cmbIndStartMinute;
        public Label lblIndChimeSoundSelection;
        public BaseComboBox cmbIndChimeSound;
        public Button btnAdd;
    }
}
