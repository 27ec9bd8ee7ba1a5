using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace SupportTool.Controls
{
    public partial class OutputTerminal : UserControl
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OutputTerminal));
            this.lblOutputTerminalSpec = new System.Windows.Forms.Label();
            this.lineShape1 = new Microsoft.VisualBasic.PowerPacks.LineShape();
            this.shapeContainer1 = new Microsoft.VisualBasic.PowerPacks.ShapeContainer();
            this.lblOutputNumber = new System.Windows.Forms.Label();
            this.gpOutputTerminal = new System.Windows.Forms.GroupBox();
            this.lblScheduleSort = new System.Windows.Forms.Label();
            this.lblScheduleNotes = new System.Windows.Forms.Label();
            this.lblWeeklyScheduleNotes = new System.Windows.Forms.Label();
            this.gdWeeklySchedule = new BaseGrid();
            this.lblTerminalNameRange = new System.Windows.Forms.Label();
            this.plIndividualSchedule = new System.Windows.Forms.Panel();
            this.lblIndividualListTitle = new System.Windows.Forms.Label();
            this.lblAddNotes = new System.Windows.Forms.Label();
            this.lblColorTodayNotes = new System.Windows.Forms.Label();
            this.lblColorIndividualNotes = new System.Windows.Forms.Label();
            this.lblColorWeeklyNotes = new System.Windows.Forms.Label();
            this.lblColorWeekly = new System.Windows.Forms.Label();
            this.lblColorToday = new System.Windows.Forms.Label();
            this.lblColorIndividual = new System.Windows.Forms.Label();
            this.cldIndividualSchedule = new ColorMonthCalendar();
            this.gdIndividualSchedule = new BaseGrid();
            this.btnAdd = new System.Windows.Forms.Button();
            this.cmbIndEndMinute = new BaseComboBoxNoEdit();
            this.cmbIndEndHour = new BaseComboBoxNoEdit();
            this.lblIndEndMinute = new System.Windows.Forms.Label();
            this.lblIndEndHour = new System.Windows.Forms.Label();
            this.cmbIndStartMinute = new BaseComboBoxNoEdit();
            this.cmbIndStartHour = new BaseComboBoxNoEdit();
            this.lblIndStartMinute = new System.Windows.Forms.Label();
            this.lblIndStartHour = new System.Windows.Forms.Label();
            this.lblIndEndHM = new System.Windows.Forms.Label();
            this.lblIndStartHM = new System.Windows.Forms.Label();
            this.lblIndEndTime = new System.Windows.Forms.Label();
            this.lblIndStartTime = new System.Windows.Forms.Label();
            this.lblNumberOfEntries = new System.Windows.Forms.Label();
            this.lblIndividualSchedule = new System.Windows.Forms.Label();
            this.lblWeeklySchedule = new System.Windows.Forms.Label();
            this.lblScheduleSetting = new System.Windows.Forms.Label();
            this.lblOptionSoundEnd = new System.Windows.Forms.Label();
            this.lblOptionSoundStart = new System.Windows.Forms.Label();
            this.plSoundSetting = new System.Windows.Forms.Panel();
            this.lblUnlockKeySoundNotes = new System.Windows.Forms.Label();
            this.lblOptionSoundStartNotes = new System.Windows.Forms.Label();
            this.lblOptionSoundEndNotes = new System.Windows.Forms.Label();
            this.cmbOptionSoundEnd = new BaseComboBox();
            this.cmbOptionSoundStart = new BaseComboBox();
            this.cmbUnlockKeySound = new BaseComboBox();
            this.lblUnlockKeySound = new System.Windows.Forms.Label();
            this.lblSoundSetting = new System.Windows.Forms.Label();
            this.plAuthenticationKey = new System.Windows.Forms.Panel();
            this.lblAuthenticationKeyNotes2 = new System.Windows.Forms.Label();
            this.lblAuthenticationKeyNotes1 = new System.Windows.Forms.Label();
            this.txtAuthenticationKey = new BaseTextBox();
            this.lblAuthenticationKeyItem = new System.Windows.Forms.Label();
            this.lblAuthenticationKey = new System.Windows.Forms.Label();
            this.lblOutputTime = new System.Windows.Forms.Label();
            this.plOutputTime = new System.Windows.Forms.Panel();
            this.lblOutputTimeNotes4 = new System.Windows.Forms.Label();
            this.lblOutputTimeNotes3 = new System.Windows.Forms.Label();
            this.lblOutputTimeNotes2 = new System.Windows.Forms.Label();
            this.lblOutputTimeItemMark = new System.Windows.Forms.Label();
            this.lblOutputTimeNotes1 = new System.Windows.Forms.Label();
            this.lblOutputTimeRange = new System.Windows.Forms.Label();
            this.rbOutputTimeUnitSec = new BaseRadioButton();
            this.txtOutputTime = new BaseTextBox();
            this.rbOutputTimeUnitMsec = new BaseRadioButton();
            this.rbOutputTimeZero = new BaseRadioButton();
            this.lblOutputTimeItem = new System.Windows.Forms.Label();
            this.plOptionRelayLink = new System.Windows.Forms.Panel();
            this.lblOptionRelayLink = new System.Windows.Forms.LinkLabel();
            this.lblOptionRelayNotes = new System.Windows.Forms.Label();
            this.rbOptionRelayOff = new BaseRadioButton();
            this.rbOptionRelayOn = new BaseRadioButton();
            this.lblOptionRelay = new System.Windows.Forms.Label();
            this.plFunctionSelection = new System.Windows.Forms.Panel();
            this.lblSifEventNotes3 = new System.Windows.Forms.Label();
            this.lblSifEventNotes2 = new System.Windows.Forms.Label();
            this.lblSifEventNotes1 = new System.Windows.Forms.Label();
            this.lblSifEventNodeNoRange = new System.Windows.Forms.Label();
            this.btnSifEventTermSelect = new System.Windows.Forms.Button();
            this.txtSifEventNodeNo = new BaseTextBox();
            this.lblSifEventNodeNo = new System.Windows.Forms.Label();
            this.lblRevolvingLightNotes = new System.Windows.Forms.Label();
            this.lblPagingAmpControl = new System.Windows.Forms.Label();
            this.rbCallingOutput = new BaseRadioButton();
            this.rbContactOutputChange = new BaseRadioButton();
            this.rbToiletIndicator = new BaseRadioButton();
            this.plRecoveryMethod = new System.Windows.Forms.Panel();
            this.rbCallRecovery = new BaseRadioButton();
            this.rbLocalRecovery = new BaseRadioButton();
            this.lblRecoveryMethod = new System.Windows.Forms.Label();
            this.plRevolvingLight = new System.Windows.Forms.Panel();
            this.chbLightTalkUrgent = new System.Windows.Forms.CheckBox();
            this.chbLightCallSendUrgent = new System.Windows.Forms.CheckBox();
            this.lblLightTalkUrgent = new System.Windows.Forms.Label();
            this.lblLightCallSendUrgent = new System.Windows.Forms.Label();
            this.chbLightTalkPriority = new System.Windows.Forms.CheckBox();
            this.chbLightCallSendPriority = new System.Windows.Forms.CheckBox();
            this.lblLightTalkPriority = new System.Windows.Forms.Label();
            this.lblLightCallSendPriority = new System.Windows.Forms.Label();
            this.chbLightTalkNormal = new System.Windows.Forms.CheckBox();
            this.chbLightCallSendNormal = new System.Windows.Forms.CheckBox();
            this.lblLightTalkNormal = new System.Windows.Forms.Label();
            this.lblLightCallSendNormal = new System.Windows.Forms.Label();
            this.lblLightTalk = new System.Windows.Forms.Label();
            this.lblLightCallSend = new System.Windows.Forms.Label();
            this.lblLightUrgent = new System.Windows.Forms.Label();
            this.lblRevolvingLightTrigger = new System.Windows.Forms.Label();
            this.lblLightPriority = new System.Windows.Forms.Label();
            this.lblLightNormal = new System.Windows.Forms.Label();
            this.rbRevolvingLight = new BaseRadioButton();
            this.rbUnlockKeyInput = new BaseRadioButton();
            this.rbPagingAmpControl = new BaseRadioButton();
            this.plTransferOutput = new System.Windows.Forms.Panel();
            this.lblMonitoredUrgent = new System.Windows.Forms.Label();
            this.chbPagingReceiveUrgent = new System.Windows.Forms.CheckBox();
            this.lblPagingReceiveUrgent = new System.Windows.Forms.Label();
            this.chbPagingSendUrgent = new System.Windows.Forms.CheckBox();
            this.lblPagingSendUrgent = new System.Windows.Forms.Label();
            this.chbTalkUrgent = new System.Windows.Forms.CheckBox();
            this.lblTalkUrgent = new System.Windows.Forms.Label();
            this.chbCallReceiveUrgent = new System.Windows.Forms.CheckBox();
            this.lblCallReceiveUrgent = new System.Windows.Forms.Label();
            this.chbCallSendUrgent = new System.Windows.Forms.CheckBox();
            this.lblCallSendUrgent = new System.Windows.Forms.Label();
            this.lblTransOutputUrgent = new System.Windows.Forms.Label();
            this.lblMonitoredPriority = new System.Windows.Forms.Label();
            this.lblPagingReceivePriority = new System.Windows.Forms.Label();
            this.lblPagingSendPriority = new System.Windows.Forms.Label();
            this.chbTalkPriority = new System.Windows.Forms.CheckBox();
            this.lblTalkPriority = new System.Windows.Forms.Label();
            this.chbCallReceivePriority = new System.Windows.Forms.CheckBox();
            this.lblCallReceivePriority = new System.Windows.Forms.Label();
            this.chbCallSendPriority = new System.Windows.Forms.CheckBox();
            this.lblCallSendPriority = new System.Windows.Forms.Label();
            this.lblTransOutputPriority = new System.Windows.Forms.Label();
            this.chbMonitoredNormal = new System.Windows.Forms.CheckBox();
            this.lblMonitoredNormal = new System.Windows.Forms.Label();
            this.chbPagingReceiveNormal = new System.Windows.Forms.CheckBox();
            this.lblPagingReceiveNormal = new System.Windows.Forms.Label();
            this.chbPagingSendNormal = new System.Windows.Forms.CheckBox();
            this.lblPagingSendNormal = new System.Windows.Forms.Label();
            this.chbTalkNormal = new System.Windows.Forms.CheckBox();
            this.lblTalkNormal = new System.Windows.Forms.Label();
            this.chbCallReceiveNormal = new System.Windows.Forms.CheckBox();
            this.lblCallReceiveNormal = new System.Windows.Forms.Label();
            this.chbCallSendNormal = new System.Windows.Forms.CheckBox();
            this.lblCallSendNormal = new System.Windows.Forms.Label();
            this.lblTransOutputNormal = new System.Windows.Forms.Label();
            this.lblMonitored = new System.Windows.Forms.Label();
            this.lblPagingReceive = new System.Windows.Forms.Label();
            this.lblPagingSend = new System.Windows.Forms.Label();
            this.lblTalk = new System.Windows.Forms.Label();
            this.lblCallReceive = new System.Windows.Forms.Label();
            this.lblCallSend = new System.Windows.Forms.Label();
            this.lblTransOutputTrigger = new System.Windows.Forms.Label();
            this.rbTransferOutput = new BaseRadioButton();
            this.rbFunctionNone = new BaseRadioButton();
            this.lblFunctionSelection = new System.Windows.Forms.Label();
            this.txtTerminalName = new BaseTextBox();
            this.lblTerminalName = new System.Windows.Forms.Label();
            this.lblOptionRelayKey = new System.Windows.Forms.Label();
            this.lblOptionRelayKeyRange = new System.Windows.Forms.Label();
            this.txtOptionRelayKey = new BaseTextBox();
            this.cmbOutputNumber = new BaseComboBoxNoEdit();
            this.gpOutputTerminal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdWeeklySchedule)).BeginInit();
            this.plIndividualSchedule.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdIndividualSchedule)).BeginInit();
            this.plSoundSetting.SuspendLayout();
            this.plAuthenticationKey.SuspendLayout();
            this.plOutputTime.SuspendLayout();
            this.plOptionRelayLink.SuspendLayout();
            this.plFunctionSelection.SuspendLayout();
            this.plRecoveryMethod.SuspendLayout();
            this.plRevolvingLight.SuspendLayout();
            this.plTransferOutput.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblOutputTerminalSpec
            // 
            this.lblOutputTerminalSpec.AutoSize = true;
            this.lblOutputTerminalSpec.Font = new System.Drawing.Font("MS UI Gothic", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblOutputTerminalSpec.ForeColor = System.Drawing.Color.Blue;
            this.lblOutputTerminalSpec.Location = new System.Drawing.Point(24, 20);
            this.lblOutputTerminalSpec.Name = "lblOutputTerminalSpec";
            this.lblOutputTerminalSpec.Size = new System.Drawing.Size(142, 19);
            this.lblOutputTerminalSpec.TabIndex = 1;
            this.lblOutputTerminalSpec.Text = "●出力端子仕様";
            // 
            // lineShape1
            // 
            this.lineShape1.BorderColor = System.Drawing.Color.Blue;
            this.lineShape1.Name = "lineShape1";
            this.lineShape1.X1 = 70;
            this.lineShape1.X2 = 1450;
            this.lineShape1.Y1 = 30;
            this.lineShape1.Y2 = 34;
            // 
            // shapeContainer1
            // 
            this.shapeContainer1.Location = new System.Drawing.Point(0, 0);
            this.shapeContainer1.Margin = new System.Windows.Forms.Padding(0);
            this.shapeContainer1.Name = "shapeContainer1";
            this.shapeContainer1.Shapes.AddRange(new Microsoft.VisualBasic.PowerPacks.Shape[] { this.lineShape1 });
            this.shapeContainer1.Size = new System.Drawing.Size(1450, 2420);
            this.shapeContainer1.TabIndex = 0;
            this.shapeContainer1.TabStop = false;
            // 
            // lblOutputNumber
            // 
            this.lblOutputNumber.AutoSize = true;
            this.lblOutputNumber.Location = new System.Drawing.Point(77, 57);
            this.lblOutputNumber.Name = "lblOutputNumber";
            this.lblOutputNumber.Size = new System.Drawing.Size(83, 12);
            this.lblOutputNumber.TabIndex = 2;
            this.lblOutputNumber.Text = "出力設定番号：";
            // 
            // gpOutputTerminal
            // 
            this.gpOutputTerminal.Controls.Add(this.lblScheduleSort);
            this.gpOutputTerminal.Controls.Add(this.lblScheduleNotes);
            this.gpOutputTerminal.Controls.Add(this.lblWeeklyScheduleNotes);
            this.gpOutputTerminal.Controls.Add(this.gdWeeklySchedule);
            this.gpOutputTerminal.Controls.Add(this.lblTerminalNameRange);
            this.gpOutputTerminal.Controls.Add(this.plIndividualSchedule);
            this.gpOutputTerminal.Controls.Add(this.lblIndividualSchedule);
            this.gpOutputTerminal.Controls.Add(this.lblWeeklySchedule);
            this.gpOutputTerminal.Controls.Add(this.lblScheduleSetting);
            this.gpOutputTerminal.Controls.Add(this.lblOptionSoundEnd);
            this.gpOutputTerminal.Controls.Add(this.lblOptionSoundStart);
            this.gpOutputTerminal.Controls.Add(this.plSoundSetting);
            this.gpOutputTerminal.Controls.Add(this.lblUnlockKeySound);
            this.gpOutputTerminal.Controls.Add(this.lblSoundSetting);
            this.gpOutputTerminal.Controls.Add(this.plAuthenticationKey);
            this.gpOutputTerminal.Controls.Add(this.lblAuthenticationKeyItem);
            this.gpOutputTerminal.Controls.Add(this.lblAuthenticationKey);
            this.gpOutputTerminal.Controls.Add(this.lblOutputTime);
            this.gpOutputTerminal.Controls.Add(this.plOutputTime);
            this.gpOutputTerminal.Controls.Add(this.plOptionRelayLink);
            this.gpOutputTerminal.Controls.Add(this.lblOptionRelay);
            this.gpOutputTerminal.Controls.Add(this.plFunctionSelection);
            this.gpOutputTerminal.Controls.Add(this.lblFunctionSelection);
            this.gpOutputTerminal.Controls.Add(this.txtTerminalName);
            this.gpOutputTerminal.Controls.Add(this.lblTerminalName);
            this.gpOutputTerminal.Location = new System.Drawing.Point(52, 80);
            this.gpOutputTerminal.Name = "gpOutputTerminal";
            this.gpOutputTerminal.Size = new System.Drawing.Size(1350, 2292);
            this.gpOutputTerminal.TabIndex = 4;
            this.gpOutputTerminal.TabStop = false;
            // 
            // lblScheduleSort
            // 
            this.lblScheduleSort.AutoSize = true;
            this.lblScheduleSort.ForeColor = System.Drawing.Color.Red;
            this.lblScheduleSort.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 1217);
            this.lblScheduleSort.Name = "lblScheduleSort";
            this.lblScheduleSort.Size = new System.Drawing.Size(341, 12);
            this.lblScheduleSort.TabIndex = 18;
            this.lblScheduleSort.Text = "保存を行うと、ｽｹｼﾞｭｰﾙは[ReplaceString]の順に自動でｿｰﾄされます。";
            // 
            // lblScheduleNotes
            // 
            this.lblScheduleNotes.AutoSize = true;
            this.lblScheduleNotes.ForeColor = System.Drawing.Color.Red;
            this.lblScheduleNotes.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 1238);
            this.lblScheduleNotes.Name = "lblScheduleNotes";
            this.lblScheduleNotes.Size = new System.Drawing.Size(93, 12);
            this.lblScheduleNotes.TabIndex = 19;
            this.lblScheduleNotes.Text = "lblScheduleNotes";
            // 
            // lblWeeklyScheduleNotes
            // 
            this.lblWeeklyScheduleNotes.AutoSize = true;
            this.lblWeeklyScheduleNotes.ForeColor = System.Drawing.Color.Red;
            this.lblWeeklyScheduleNotes.Location = new System.Drawing.Point(44, 1287);
            this.lblWeeklyScheduleNotes.Name = "lblWeeklyScheduleNotes";
            this.lblWeeklyScheduleNotes.Size = new System.Drawing.Size(129, 12);
            this.lblWeeklyScheduleNotes.TabIndex = 21;
            this.lblWeeklyScheduleNotes.Text = "lblWeeklyScheduleNotes";
            // 
            // gdWeeklySchedule
            // 
            this.gdWeeklySchedule.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdWeeklySchedule.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdWeeklySchedule.AutoClipboard = true;
            this.gdWeeklySchedule.ColumnInfo = "10,1,5,0,0,90,Columns:0{Style:\"BackColor:LightCyan;\";}\t1{Style:\"BackColor:LightGray;\"" +
    ";}\t2{Style:\"BackColor:LightCyan;\";}\t3{Style:\"BackColor:LightCyan;\";}\t4{Style:\"B" +
    "ackColor:LightCyan;\";}\t";
            this.gdWeeklySchedule.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdWeeklySchedule.Location = new System.Drawing.Point(46, 1307);
            this.gdWeeklySchedule.Name = "gdWeeklySchedule";
            this.gdWeeklySchedule.Rows.DefaultSize = 20;
            this.gdWeeklySchedule.ScrollBars = ScrollBars.Horizontal;
            this.gdWeeklySchedule.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdWeeklySchedule.Size = new System.Drawing.Size(1100, 301);
            this.gdWeeklySchedule.StyleInfo = resources.GetString("gdWeeklySchedule.StyleInfo");
            this.gdWeeklySchedule.TabIndex = 22;
            // 
            // lblTerminalNameRange
            // 
            this.lblTerminalNameRange.AutoSize = true;
            this.lblTerminalNameRange.ForeColor = System.Drawing.Color.Red;
            this.lblTerminalNameRange.Location = new System.Drawing.Point(522, 15);
            this.lblTerminalNameRange.Name = "lblTerminalNameRange";
            this.lblTerminalNameRange.Size = new System.Drawing.Size(196, 12);
            this.lblTerminalNameRange.TabIndex = 2;
            this.lblTerminalNameRange.Text = "全角1-12文字、半角英数ｶﾅ1-24文字";
            // 
            // plIndividualSchedule
            // 
            this.plIndividualSchedule.Controls.Add(this.lblIndividualListTitle);
            this.plIndividualSchedule.Controls.Add(this.lblAddNotes);
            this.plIndividualSchedule.Controls.Add(this.lblColorTodayNotes);
            this.plIndividualSchedule.Controls.Add(this.lblColorIndividualNotes);
            this.plIndividualSchedule.Controls.Add(this.lblColorWeeklyNotes);
            this.plIndividualSchedule.Controls.Add(this.lblColorWeekly);
            this.plIndividualSchedule.Controls.Add(this.lblColorToday);
            this.plIndividualSchedule.Controls.Add(this.lblColorIndividual);
            this.plIndividualSchedule.Controls.Add(this.cldIndividualSchedule);
            this.plIndividualSchedule.Controls.Add(this.gdIndividualSchedule);
            this.plIndividualSchedule.Controls.Add(this.btnAdd);
            this.plIndividualSchedule.Controls.Add(this.cmbIndEndMinute);
            this.plIndividualSchedule.Controls.Add(this.cmbIndEndHour);
            this.plIndividualSchedule.Controls.Add(this.lblIndEndMinute);
            this.plIndividualSchedule.Controls.Add(this.lblIndEndHour);
            this.plIndividualSchedule.Controls.Add(this.cmbIndStartMinute);
            this.plIndividualSchedule.Controls.Add(this.cmbIndStartHour);
            this.plIndividualSchedule.Controls.Add(this.lblIndStartMinute);
            this.plIndividualSchedule.Controls.Add(this.lblIndStartHour);
            this.plIndividualSchedule.Controls.Add(this.lblIndEndHM);
            this.plIndividualSchedule.Controls.Add(this.lblIndStartHM);
            this.plIndividualSchedule.Controls.Add(this.lblIndEndTime);
            this.plIndividualSchedule.Controls.Add(this.lblIndStartTime);
            this.plIndividualSchedule.Controls.Add(this.lblNumberOfEntries);
            this.plIndividualSchedule.Location = new System.Drawing.Point(46, 1641);
            this.plIndividualSchedule.Name = "plIndividualSchedule";
            this.plIndividualSchedule.Size = new System.Drawing.Size(1298, 650);
            this.plIndividualSchedule.TabIndex = 24;
            // 
            // lblIndividualListTitle
            // 
            this.lblIndividualListTitle.AutoSize = true;
            this.lblIndividualListTitle.Location = new System.Drawing.Point(131, 313);
            this.lblIndividualListTitle.Name = "lblIndividualListTitle";
            this.lblIndividualListTitle.Size = new System.Drawing.Size(107, 12);
            this.lblIndividualListTitle.TabIndex = 22;
            this.lblIndividualListTitle.Text = "lblIndividualListTitle";
            // 
            // lblAddNotes
            // 
            this.lblAddNotes.AutoSize = true;
            this.lblAddNotes.ForeColor = System.Drawing.Color.Red;
            this.lblAddNotes.Location = new System.Drawing.Point(541, 277);
            this.lblAddNotes.Name = "lblAddNotes";
            this.lblAddNotes.Size = new System.Drawing.Size(67, 12);
            this.lblAddNotes.TabIndex = 21;
            this.lblAddNotes.Text = "lblAddNotes";
            // 
            // lblColorTodayNotes
            // 
            this.lblColorTodayNotes.AutoSize = true;
            this.lblColorTodayNotes.BackColor = System.Drawing.Color.LightYellow;
            this.lblColorTodayNotes.Location = new System.Drawing.Point(269, 152);
            this.lblColorTodayNotes.Name = "lblColorTodayNotes";
            this.lblColorTodayNotes.Size = new System.Drawing.Size(35, 12);
            this.lblColorTodayNotes.TabIndex = 6;
            this.lblColorTodayNotes.Text = "=今日";
            // 
            // lblColorIndividualNotes
            // 
            this.lblColorIndividualNotes.AutoSize = true;
            this.lblColorIndividualNotes.BackColor = System.Drawing.Color.LightYellow;
            this.lblColorIndividualNotes.Location = new System.Drawing.Point(269, 122);
            this.lblColorIndividualNotes.Name = "lblColorIndividualNotes";
            this.lblColorIndividualNotes.Size = new System.Drawing.Size(35, 12);
            this.lblColorIndividualNotes.TabIndex = 4;
            this.lblColorIndividualNotes.Text = "=個別";
            // 
            // lblColorWeeklyNotes
            // 
            this.lblColorWeeklyNotes.AutoSize = true;
            this.lblColorWeeklyNotes.BackColor = System.Drawing.Color.LightYellow;
            this.lblColorWeeklyNotes.Location = new System.Drawing.Point(269, 92);
            this.lblColorWeeklyNotes.Name = "lblColorWeeklyNotes";
            this.lblColorWeeklyNotes.Size = new System.Drawing.Size(35, 12);
            this.lblColorWeeklyNotes.TabIndex = 2;
            this.lblColorWeeklyNotes.Text = "=週間";
            // 
            // lblColorWeekly
            // 
            this.lblColorWeekly.BackColor = System.Drawing.Color.Cyan;
            this.lblColorWeekly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorWeekly.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColorWeekly.Location = new System.Drawing.Point(233, 89);
            this.lblColorWeekly.Name = "lblColorWeekly";
            this.lblColorWeekly.Size = new System.Drawing.Size(30, 18);
            this.lblColorWeekly.TabIndex = 1;
            this.lblColorWeekly.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblColorToday
            // 
            this.lblColorToday.BackColor = System.Drawing.Color.LightGreen;
            this.lblColorToday.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorToday.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColorToday.Location = new System.Drawing.Point(233, 149);
            this.lblColorToday.Name = "lblColorToday";
            this.lblColorToday.Size = new System.Drawing.Size(30, 18);
            this.lblColorToday.TabIndex = 5;
            this.lblColorToday.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblColorIndividual
            // 
            this.lblColorIndividual.BackColor = System.Drawing.Color.Pink;
            this.lblColorIndividual.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColorIndividual.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblColorIndividual.Location = new System.Drawing.Point(233, 119);
            this.lblColorIndividual.Name = "lblColorIndividual";
            this.lblColorIndividual.Size = new System.Drawing.Size(30, 18);
            this.lblColorIndividual.TabIndex = 3;
            this.lblColorIndividual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cldIndividualSchedule
            // 
            this.cldIndividualSchedule.FirstDayOfWeek = Day.Sunday;
            this.cldIndividualSchedule.Location = new System.Drawing.Point(1, 6);
            this.cldIndividualSchedule.MaxDate = new DateTime(2037, 12, 31, 0, 0, 0, 0);
            this.cldIndividualSchedule.MaxSelectionCount = 1;
            this.cldIndividualSchedule.MinDate = new DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.cldIndividualSchedule.Name = "cldIndividualSchedule";
            this.cldIndividualSchedule.TabIndex = 0;
            // 
            // gdIndividualSchedule
            // 
            this.gdIndividualSchedule.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gdIndividualSchedule.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;
            this.gdIndividualSchedule.AutoClipboard = true;
            this.gdIndividualSchedule.ColumnInfo = "10,1,5,0,0,90,Columns:0{Style:\"BackColor:LightCyan;\";}\t1{Style:\"BackColor:LightCyan;" +
    "\";}\t2{Style:\"BackColor:LightCyan;\";}\t3{Style:\"BackColor:LightCyan;\";}\t4{Style:\"B" +
    "ackColor:LightCyan;\";}\t";
            this.gdIndividualSchedule.KeyActionTab = C1.Win.C1FlexGrid.KeyActionEnum.MoveAcrossOut;
            this.gdIndividualSchedule.Location = new System.Drawing.Point(3, 331);
            this.gdIndividualSchedule.Name = "gdIndividualSchedule";
            this.gdIndividualSchedule.Rows.DefaultSize = 20;
            this.gdIndividualSchedule.ScrollBars = ScrollBars.Vertical;
            this.gdIndividualSchedule.ScrollOptions = C1.Win.C1FlexGrid.ScrollFlags.DelayedScroll;
            this.gdIndividualSchedule.Size = new System.Drawing.Size(499, 312);
            this.gdIndividualSchedule.StyleInfo = resources.GetString("gdIndividualSchedule.StyleInfo");
            this.gdIndividualSchedule.TabIndex = 23;
            // 
            // btnAdd
            // 
            this.btnAdd.AutoSize = true;
            this.btnAdd.BackColor = System.Drawing.Color.Transparent;
            this.btnAdd.Location = new System.Drawing.Point(439, 267);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(96, 30);
            this.btnAdd.TabIndex = 20;
            this.btnAdd.Text = "追加";
            this.btnAdd.UseVisualStyleBackColor = false;
            // 
            // cmbIndEndMinute
            // 
            this.cmbIndEndMinute.BackColor = System.Drawing.Color.White;
            this.cmbIndEndMinute.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbIndEndMinute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIndEndMinute.FormattingEnabled = true;
            this.cmbIndEndMinute.KeyName = "";
            this.cmbIndEndMinute.Location = new System.Drawing.Point(333, 267);
            this.cmbIndEndMinute.Name = "cmbIndEndMinute";
            this.cmbIndEndMinute.Size = new System.Drawing.Size(46, 20);
            this.cmbIndEndMinute.TabIndex = 18;
            // 
            // cmbIndEndHour
            // 
            this.cmbIndEndHour.BackColor = System.Drawing.Color.White;
            this.cmbIndEndHour.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbIndEndHour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIndEndHour.FormattingEnabled = true;
            this.cmbIndEndHour.KeyName = "";
            this.cmbIndEndHour.Location = new System.Drawing.Point(235, 267);
            this.cmbIndEndHour.Name = "cmbIndEndHour";
            this.cmbIndEndHour.Size = new System.Drawing.Size(46, 20);
            this.cmbIndEndHour.TabIndex = 16;
            // 
            // lblIndEndMinute
            // 
            this.lblIndEndMinute.AutoSize = true;
            this.lblIndEndMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndEndMinute.Location = new System.Drawing.Point(385, 277);
            this.lblIndEndMinute.Name = "lblIndEndMinute";
            this.lblIndEndMinute.Size = new System.Drawing.Size(17, 12);
            this.lblIndEndMinute.TabIndex = 19;
            this.lblIndEndMinute.Text = "分";
            // 
            // lblIndEndHour
            // 
            this.lblIndEndHour.AutoSize = true;
            this.lblIndEndHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndEndHour.Location = new System.Drawing.Point(287, 277);
            this.lblIndEndHour.Name = "lblIndEndHour";
            this.lblIndEndHour.Size = new System.Drawing.Size(17, 12);
            this.lblIndEndHour.TabIndex = 17;
            this.lblIndEndHour.Text = "時";
            // 
            // cmbIndStartMinute
            // 
            this.cmbIndStartMinute.BackColor = System.Drawing.Color.White;
            this.cmbIndStartMinute.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbIndStartMinute.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIndStartMinute.FormattingEnabled = true;
            this.cmbIndStartMinute.KeyName = "";
            this.cmbIndStartMinute.Location = new System.Drawing.Point(116, 267);
            this.cmbIndStartMinute.Name = "cmbIndStartMinute";
            this.cmbIndStartMinute.Size = new System.Drawing.Size(46, 20);
            this.cmbIndStartMinute.TabIndex = 13;
            // 
            // cmbIndStartHour
            // 
            this.cmbIndStartHour.BackColor = System.Drawing.Color.White;
            this.cmbIndStartHour.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbIndStartHour.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbIndStartHour.FormattingEnabled = true;
            this.cmbIndStartHour.KeyName = "";
            this.cmbIndStartHour.Location = new System.Drawing.Point(18, 267);
            this.cmbIndStartHour.Name = "cmbIndStartHour";
            this.cmbIndStartHour.Size = new System.Drawing.Size(46, 20);
            this.cmbIndStartHour.TabIndex = 11;
            // 
            // lblIndStartMinute
            // 
            this.lblIndStartMinute.AutoSize = true;
            this.lblIndStartMinute.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndStartMinute.Location = new System.Drawing.Point(168, 277);
            this.lblIndStartMinute.Name = "lblIndStartMinute";
            this.lblIndStartMinute.Size = new System.Drawing.Size(17, 12);
            this.lblIndStartMinute.TabIndex = WEEKLY_ROWS_COUNT;
            this.lblIndStartMinute.Text = "分";
            // 
            // lblIndStartHour
            // 
            this.lblIndStartHour.AutoSize = true;
            this.lblIndStartHour.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndStartHour.Location = new System.Drawing.Point(69, 277);
            this.lblIndStartHour.Name = "lblIndStartHour";
            this.lblIndStartHour.Size = new System.Drawing.Size(17, 12);
            this.lblIndStartHour.TabIndex = 12;
            this.lblIndStartHour.Text = "時";
            // 
            // lblIndEndHM
            // 
            this.lblIndEndHM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndEndHM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIndEndHM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIndEndHM.Location = new System.Drawing.Point(217, 263);
            this.lblIndEndHM.Name = "lblIndEndHM";
            this.lblIndEndHM.Size = new System.Drawing.Size(216, 38);
            this.lblIndEndHM.TabIndex = 15;
            this.lblIndEndHM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIndStartHM
            // 
            this.lblIndStartHM.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblIndStartHM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIndStartHM.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIndStartHM.Location = new System.Drawing.Point(2, 263);
            this.lblIndStartHM.Name = "lblIndStartHM";
            this.lblIndStartHM.Size = new System.Drawing.Size(216, 38);
            this.lblIndStartHM.TabIndex = 10;
            this.lblIndStartHM.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIndEndTime
            // 
            this.lblIndEndTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblIndEndTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIndEndTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIndEndTime.Location = new System.Drawing.Point(217, 234);
            this.lblIndEndTime.Name = "lblIndEndTime";
            this.lblIndEndTime.Size = new System.Drawing.Size(216, 30);
            this.lblIndEndTime.TabIndex = 9;
            this.lblIndEndTime.Text = "終了時刻";
            this.lblIndEndTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblIndStartTime
            // 
            this.lblIndStartTime.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblIndStartTime.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblIndStartTime.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblIndStartTime.Location = new System.Drawing.Point(2, 234);
            this.lblIndStartTime.Name = "lblIndStartTime";
            this.lblIndStartTime.Size = new System.Drawing.Size(216, 30);
            this.lblIndStartTime.TabIndex = 8;
            this.lblIndStartTime.Text = "開始時刻";
            this.lblIndStartTime.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblNumberOfEntries
            // 
            this.lblNumberOfEntries.AutoSize = true;
            this.lblNumberOfEntries.Location = new System.Drawing.Point(131, 214);
            this.lblNumberOfEntries.Name = "lblNumberOfEntries";
            this.lblNumberOfEntries.Size = new System.Drawing.Size(78, 12);
            this.lblNumberOfEntries.TabIndex = 7;
            this.lblNumberOfEntries.Text = "X/12件登録済";
            // 
            // lblIndividualSchedule
            // 
            this.lblIndividualSchedule.AutoSize = true;
            this.lblIndividualSchedule.Location = new System.Drawing.Point(44, 1606);
            this.lblIndividualSchedule.Name = "lblIndividualSchedule";
            this.lblIndividualSchedule.Size = new System.Drawing.Size(76, 12);
            this.lblIndividualSchedule.TabIndex = 23;
            this.lblIndividualSchedule.Text = "個別ｽｹｼﾞｭｰﾙ";
            // 
            // lblWeeklySchedule
            // 
            this.lblWeeklySchedule.AutoSize = true;
            this.lblWeeklySchedule.Location = new System.Drawing.Point(44, 1266);
            this.lblWeeklySchedule.Name = "lblWeeklySchedule";
            this.lblWeeklySchedule.Size = new System.Drawing.Size(76, 12);
            this.lblWeeklySchedule.TabIndex = 20;
            this.lblWeeklySchedule.Text = "週間ｽｹｼﾞｭｰﾙ";
            // 
            // lblScheduleSetting
            // 
            this.lblScheduleSetting.AutoSize = true;
            this.lblScheduleSetting.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 1196);
            this.lblScheduleSetting.Name = "lblScheduleSetting";
            this.lblScheduleSetting.Size = new System.Drawing.Size(76, 12);
            this.lblScheduleSetting.TabIndex = 17;
            this.lblScheduleSetting.Text = "ｽｹｼﾞｭｰﾙ設定";
            // 
            // lblOptionSoundEnd
            // 
            this.lblOptionSoundEnd.AutoSize = true;
            this.lblOptionSoundEnd.Location = new System.Drawing.Point(44, 1133);
            this.lblOptionSoundEnd.Name = "lblOptionSoundEnd";
            this.lblOptionSoundEnd.Size = new System.Drawing.Size(112, 12);
            this.lblOptionSoundEnd.TabIndex = 15;
            this.lblOptionSoundEnd.Text = "ｵﾌﾟｼｮﾝ連動音(終了):";
            // 
            // lblOptionSoundStart
            // 
            this.lblOptionSoundStart.AutoSize = true;
            this.lblOptionSoundStart.Location = new System.Drawing.Point(44, 1080);
            this.lblOptionSoundStart.Name = "lblOptionSoundStart";
            this.lblOptionSoundStart.Size = new System.Drawing.Size(112, 12);
            this.lblOptionSoundStart.TabIndex = WEEKLY_ROWS_COUNT;
            this.lblOptionSoundStart.Text = "ｵﾌﾟｼｮﾝ連動音(開始):";
            // 
            // plSoundSetting
            // 
            this.plSoundSetting.Controls.Add(this.lblUnlockKeySoundNotes);
            this.plSoundSetting.Controls.Add(this.lblOptionSoundStartNotes);
            this.plSoundSetting.Controls.Add(this.lblOptionSoundEndNotes);
            this.plSoundSetting.Controls.Add(this.cmbOptionSoundEnd);
            this.plSoundSetting.Controls.Add(this.cmbOptionSoundStart);
            this.plSoundSetting.Controls.Add(this.cmbUnlockKeySound);
            this.plSoundSetting.Location = new System.Drawing.Point(302, 1018);
            this.plSoundSetting.Name = "plSoundSetting";
            this.plSoundSetting.Size = new System.Drawing.Size(1042, 161);
            this.plSoundSetting.TabIndex = 16;
            // 
            // lblUnlockKeySoundNotes
            // 
            this.lblUnlockKeySoundNotes.AutoSize = true;
            this.lblUnlockKeySoundNotes.ForeColor = System.Drawing.Color.Red;
            this.lblUnlockKeySoundNotes.Location = new System.Drawing.Point(61, 35);
            this.lblUnlockKeySoundNotes.Name = "lblUnlockKeySoundNotes";
            this.lblUnlockKeySoundNotes.Size = new System.Drawing.Size(132, 12);
            this.lblUnlockKeySoundNotes.TabIndex = 1;
            this.lblUnlockKeySoundNotes.Text = "lblUnlockKeySoundNotes";
            // 
            // lblOptionSoundStartNotes
            // 
            this.lblOptionSoundStartNotes.AutoSize = true;
            this.lblOptionSoundStartNotes.ForeColor = System.Drawing.Color.Red;
            this.lblOptionSoundStartNotes.Location = new System.Drawing.Point(61, 88);
            this.lblOptionSoundStartNotes.Name = "lblOptionSoundStartNotes";
            this.lblOptionSoundStartNotes.Size = new System.Drawing.Size(136, 12);
            this.lblOptionSoundStartNotes.TabIndex = 3;
            this.lblOptionSoundStartNotes.Text = "lblOptionSoundStartNotes";
            // 
            // lblOptionSoundEndNotes
            // 
            this.lblOptionSoundEndNotes.AutoSize = true;
            this.lblOptionSoundEndNotes.ForeColor = System.Drawing.Color.Red;
            this.lblOptionSoundEndNotes.Location = new System.Drawing.Point(61, 141);
            this.lblOptionSoundEndNotes.Name = "lblOptionSoundEndNotes";
            this.lblOptionSoundEndNotes.Size = new System.Drawing.Size(130, 12);
            this.lblOptionSoundEndNotes.TabIndex = 5;
            this.lblOptionSoundEndNotes.Text = "lblOptionSoundEndNotes";
            // 
            // cmbOptionSoundEnd
            // 
            this.cmbOptionSoundEnd.BackColor = System.Drawing.Color.White;
            this.cmbOptionSoundEnd.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbOptionSoundEnd.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOptionSoundEnd.FormattingEnabled = true;
            this.cmbOptionSoundEnd.KeyName = "";
            this.cmbOptionSoundEnd.Location = new System.Drawing.Point(6, 112);
            this.cmbOptionSoundEnd.Name = "cmbOptionSoundEnd";
            this.cmbOptionSoundEnd.Size = new System.Drawing.Size(295, 20);
            this.cmbOptionSoundEnd.TabIndex = 4;
            // 
            // cmbOptionSoundStart
            // 
            this.cmbOptionSoundStart.BackColor = System.Drawing.Color.White;
            this.cmbOptionSoundStart.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbOptionSoundStart.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOptionSoundStart.FormattingEnabled = true;
            this.cmbOptionSoundStart.KeyName = "";
            this.cmbOptionSoundStart.Location = new System.Drawing.Point(6, 59);
            this.cmbOptionSoundStart.Name = "cmbOptionSoundStart";
            this.cmbOptionSoundStart.Size = new System.Drawing.Size(294, 20);
            this.cmbOptionSoundStart.TabIndex = 2;
            // 
            // cmbUnlockKeySound
            // 
            this.cmbUnlockKeySound.BackColor = System.Drawing.Color.White;
            this.cmbUnlockKeySound.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbUnlockKeySound.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbUnlockKeySound.FormattingEnabled = true;
            this.cmbUnlockKeySound.KeyName = "";
            this.cmbUnlockKeySound.Location = new System.Drawing.Point(6, 6);
            this.cmbUnlockKeySound.Name = "cmbUnlockKeySound";
            this.cmbUnlockKeySound.Size = new System.Drawing.Size(294, 20);
            this.cmbUnlockKeySound.TabIndex = 0;
            // 
            // lblUnlockKeySound
            // 
            this.lblUnlockKeySound.AutoSize = true;
            this.lblUnlockKeySound.Location = new System.Drawing.Point(44, 1015);
            this.lblUnlockKeySound.Name = "lblUnlockKeySound";
            this.lblUnlockKeySound.Size = new System.Drawing.Size(43, 12);
            this.lblUnlockKeySound.TabIndex = 13;
            this.lblUnlockKeySound.Text = "解錠音:";
            // 
            // lblSoundSetting
            // 
            this.lblSoundSetting.AutoSize = true;
            this.lblSoundSetting.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 995);
            this.lblSoundSetting.Name = "lblSoundSetting";
            this.lblSoundSetting.Size = new System.Drawing.Size(41, 12);
            this.lblSoundSetting.TabIndex = 12;
            this.lblSoundSetting.Text = "音設定";
            // 
            // plAuthenticationKey
            // 
            this.plAuthenticationKey.Controls.Add(this.lblAuthenticationKeyNotes2);
            this.plAuthenticationKey.Controls.Add(this.lblAuthenticationKeyNotes1);
            this.plAuthenticationKey.Controls.Add(this.txtAuthenticationKey);
            this.plAuthenticationKey.Location = new System.Drawing.Point(302, 929);
            this.plAuthenticationKey.Name = "plAuthenticationKey";
            this.plAuthenticationKey.Size = new System.Drawing.Size(1042, 76);
            this.plAuthenticationKey.TabIndex = 11;
            // 
            // lblAuthenticationKeyNotes2
            // 
            this.lblAuthenticationKeyNotes2.AutoSize = true;
            this.lblAuthenticationKeyNotes2.ForeColor = System.Drawing.Color.Red;
            this.lblAuthenticationKeyNotes2.Location = new System.Drawing.Point(61, 46);
            this.lblAuthenticationKeyNotes2.Name = "lblAuthenticationKeyNotes2";
            this.lblAuthenticationKeyNotes2.Size = new System.Drawing.Size(173, 12);
            this.lblAuthenticationKeyNotes2.TabIndex = 3;
            this.lblAuthenticationKeyNotes2.Text = "(*)1-20桁の数値を入力してください\r\n";
            // 
            // lblAuthenticationKeyNotes1
            // 
            this.lblAuthenticationKeyNotes1.AutoSize = true;
            this.lblAuthenticationKeyNotes1.ForeColor = System.Drawing.Color.Red;
            this.lblAuthenticationKeyNotes1.Location = new System.Drawing.Point(61, 30);
            this.lblAuthenticationKeyNotes1.Name = "lblAuthenticationKeyNotes1";
            this.lblAuthenticationKeyNotes1.Size = new System.Drawing.Size(173, 12);
            this.lblAuthenticationKeyNotes1.TabIndex = 2;
            this.lblAuthenticationKeyNotes1.Text = "(*)1-20桁の数値を入力してください\r\n";
            // 
            // txtAuthenticationKey
            // 
            this.txtAuthenticationKey.InputMask = "";
            this.txtAuthenticationKey.KeyName = "";
            this.txtAuthenticationKey.Location = new System.Drawing.Point(6, 4);
            this.txtAuthenticationKey.Name = "txtAuthenticationKey";
            this.txtAuthenticationKey.Size = new System.Drawing.Size(296, 19);
            this.txtAuthenticationKey.TabIndex = 0;
            // 
            // lblAuthenticationKeyItem
            // 
            this.lblAuthenticationKeyItem.AutoSize = true;
            this.lblAuthenticationKeyItem.Location = new System.Drawing.Point(44, 934);
            this.lblAuthenticationKeyItem.Name = "lblAuthenticationKeyItem";
            this.lblAuthenticationKeyItem.Size = new System.Drawing.Size(47, 12);
            this.lblAuthenticationKeyItem.TabIndex = 10;
            this.lblAuthenticationKeyItem.Text = "認証ｷｰ:";
            // 
            // lblAuthenticationKey
            // 
            this.lblAuthenticationKey.AutoSize = true;
            this.lblAuthenticationKey.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 912);
            this.lblAuthenticationKey.Name = "lblAuthenticationKey";
            this.lblAuthenticationKey.Size = new System.Drawing.Size(45, 12);
            this.lblAuthenticationKey.TabIndex = 9;
            this.lblAuthenticationKey.Text = "認証ｷｰ";
            // 
            // lblOutputTime
            // 
            this.lblOutputTime.AutoSize = true;
            this.lblOutputTime.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 739);
            this.lblOutputTime.Name = "lblOutputTime";
            this.lblOutputTime.Size = new System.Drawing.Size(53, 12);
            this.lblOutputTime.TabIndex = 7;
            this.lblOutputTime.Text = "出力時間";
            // 
            // plOutputTime
            // 
            this.plOutputTime.Controls.Add(this.lblOutputTimeNotes4);
            this.plOutputTime.Controls.Add(this.lblOutputTimeNotes3);
            this.plOutputTime.Controls.Add(this.lblOutputTimeNotes2);
            this.plOutputTime.Controls.Add(this.lblOutputTimeItemMark);
            this.plOutputTime.Controls.Add(this.lblOutputTimeNotes1);
            this.plOutputTime.Controls.Add(this.lblOutputTimeRange);
            this.plOutputTime.Controls.Add(this.rbOutputTimeUnitSec);
            this.plOutputTime.Controls.Add(this.txtOutputTime);
            this.plOutputTime.Controls.Add(this.rbOutputTimeUnitMsec);
            this.plOutputTime.Controls.Add(this.rbOutputTimeZero);
            this.plOutputTime.Controls.Add(this.lblOutputTimeItem);
            this.plOutputTime.Location = new System.Drawing.Point(302, 731);
            this.plOutputTime.Name = "plOutputTime";
            this.plOutputTime.Size = new System.Drawing.Size(1042, 192);
            this.plOutputTime.TabIndex = 8;
            // 
            // lblOutputTimeNotes4
            // 
            this.lblOutputTimeNotes4.AutoSize = true;
            this.lblOutputTimeNotes4.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeNotes4.Location = new System.Drawing.Point(20, 152);
            this.lblOutputTimeNotes4.Name = "lblOutputTimeNotes4";
            this.lblOutputTimeNotes4.Size = new System.Drawing.Size(205, 12);
            this.lblOutputTimeNotes4.TabIndex = 10;
            this.lblOutputTimeNotes4.Text = "解錠連動・PB信号連動の時に有効です。\r";
            // 
            // lblOutputTimeNotes3
            // 
            this.lblOutputTimeNotes3.AutoSize = true;
            this.lblOutputTimeNotes3.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeNotes3.Location = new System.Drawing.Point(20, 136);
            this.lblOutputTimeNotes3.Name = "lblOutputTimeNotes3";
            this.lblOutputTimeNotes3.Size = new System.Drawing.Size(205, 12);
            this.lblOutputTimeNotes3.TabIndex = 9;
            this.lblOutputTimeNotes3.Text = "解錠連動・PB信号連動の時に有効です。\r";
            // 
            // lblOutputTimeNotes2
            // 
            this.lblOutputTimeNotes2.AutoSize = true;
            this.lblOutputTimeNotes2.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeNotes2.Location = new System.Drawing.Point(20, 120);
            this.lblOutputTimeNotes2.Name = "lblOutputTimeNotes2";
            this.lblOutputTimeNotes2.Size = new System.Drawing.Size(205, 12);
            this.lblOutputTimeNotes2.TabIndex = 8;
            this.lblOutputTimeNotes2.Text = "解錠連動・PB信号連動の時に有効です。\r";
            // 
            // lblOutputTimeItemMark
            // 
            this.lblOutputTimeItemMark.AutoSize = true;
            this.lblOutputTimeItemMark.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeItemMark.Location = new System.Drawing.Point(162, 73);
            this.lblOutputTimeItemMark.Name = "lblOutputTimeItemMark";
            this.lblOutputTimeItemMark.Size = new System.Drawing.Size(17, 12);
            this.lblOutputTimeItemMark.TabIndex = 4;
            this.lblOutputTimeItemMark.Text = "※";
            // 
            // lblOutputTimeNotes1
            // 
            this.lblOutputTimeNotes1.AutoSize = true;
            this.lblOutputTimeNotes1.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeNotes1.Location = new System.Drawing.Point(20, 104);
            this.lblOutputTimeNotes1.Name = "lblOutputTimeNotes1";
            this.lblOutputTimeNotes1.Size = new System.Drawing.Size(205, 12);
            this.lblOutputTimeNotes1.TabIndex = 7;
            this.lblOutputTimeNotes1.Text = "解錠連動・PB信号連動の時に有効です。\r";
            // 
            // lblOutputTimeRange
            // 
            this.lblOutputTimeRange.AutoSize = true;
            this.lblOutputTimeRange.ForeColor = System.Drawing.Color.Red;
            this.lblOutputTimeRange.Location = new System.Drawing.Point(363, 73);
            this.lblOutputTimeRange.Name = "lblOutputTimeRange";
            this.lblOutputTimeRange.Size = new System.Drawing.Size(161, 24);
            this.lblOutputTimeRange.TabIndex = 6;
            this.lblOutputTimeRange.Text = "200-2000msec (200msec単位)\r\n3-600sec (1sec単位)";
            // 
            // rbOutputTimeUnitSec
            // 
            this.rbOutputTimeUnitSec.AutoSize = true;
            this.rbOutputTimeUnitSec.BackColor = System.Drawing.Color.Transparent;
            this.rbOutputTimeUnitSec.KeyName = "";
            this.rbOutputTimeUnitSec.Location = new System.Drawing.Point(6, 51);
            this.rbOutputTimeUnitSec.Name = "rbOutputTimeUnitSec";
            this.rbOutputTimeUnitSec.Size = new System.Drawing.Size(105, 16);
            this.rbOutputTimeUnitSec.TabIndex = 2;
            this.rbOutputTimeUnitSec.TabStop = true;
            this.rbOutputTimeUnitSec.Text = "3[sec]-600[sec]";
            this.rbOutputTimeUnitSec.UseVisualStyleBackColor = false;
            this.rbOutputTimeUnitSec.Value = null;
            // 
            // txtOutputTime
            // 
            this.txtOutputTime.InputMask = "";
            this.txtOutputTime.KeyName = "";
            this.txtOutputTime.Location = new System.Drawing.Point(309, 73);
            this.txtOutputTime.Name = "txtOutputTime";
            this.txtOutputTime.Size = new System.Drawing.Size(48, 19);
            this.txtOutputTime.TabIndex = 5;
            // 
            // rbOutputTimeUnitMsec
            // 
            this.rbOutputTimeUnitMsec.AutoSize = true;
            this.rbOutputTimeUnitMsec.BackColor = System.Drawing.Color.Transparent;
            this.rbOutputTimeUnitMsec.KeyName = "";
            this.rbOutputTimeUnitMsec.Location = new System.Drawing.Point(6, 26);
            this.rbOutputTimeUnitMsec.Name = "rbOutputTimeUnitMsec";
            this.rbOutputTimeUnitMsec.Size = new System.Drawing.Size(141, 16);
            this.rbOutputTimeUnitMsec.TabIndex = 1;
            this.rbOutputTimeUnitMsec.TabStop = true;
            this.rbOutputTimeUnitMsec.Text = "200[msec]-2000[msec]";
            this.rbOutputTimeUnitMsec.UseVisualStyleBackColor = false;
            this.rbOutputTimeUnitMsec.Value = null;
            // 
            // rbOutputTimeZero
            // 
            this.rbOutputTimeZero.AutoSize = true;
            this.rbOutputTimeZero.BackColor = System.Drawing.Color.Transparent;
            this.rbOutputTimeZero.KeyName = "";
            this.rbOutputTimeZero.Location = new System.Drawing.Point(6, 3);
            this.rbOutputTimeZero.Name = "rbOutputTimeZero";
            this.rbOutputTimeZero.Size = new System.Drawing.Size(73, 16);
            this.rbOutputTimeZero.TabIndex = 0;
            this.rbOutputTimeZero.TabStop = true;
            this.rbOutputTimeZero.Text = "0(manual)";
            this.rbOutputTimeZero.UseVisualStyleBackColor = false;
            this.rbOutputTimeZero.Value = null;
            // 
            // lblOutputTimeItem
            // 
            this.lblOutputTimeItem.AutoSize = true;
            this.lblOutputTimeItem.Location = new System.Drawing.Point(42, 73);
            this.lblOutputTimeItem.Name = "lblOutputTimeItem";
            this.lblOutputTimeItem.Size = new System.Drawing.Size(114, 12);
            this.lblOutputTimeItem.TabIndex = 3;
            this.lblOutputTimeItem.Text = "出力時間[msec/sec]:";
            // 
            // plOptionRelayLink
            // 
            this.plOptionRelayLink.Controls.Add(this.lblOptionRelayLink);
            this.plOptionRelayLink.Controls.Add(this.lblOptionRelayNotes);
            this.plOptionRelayLink.Controls.Add(this.rbOptionRelayOff);
            this.plOptionRelayLink.Controls.Add(this.rbOptionRelayOn);
            this.plOptionRelayLink.Location = new System.Drawing.Point(302, 702);
            this.plOptionRelayLink.Name = "plOptionRelayLink";
            this.plOptionRelayLink.Size = new System.Drawing.Size(1042, INDIV_ROWS_COUNT);
            this.plOptionRelayLink.TabIndex = 6;
            // 
            // lblOptionRelayLink
            // 
            this.lblOptionRelayLink.AutoSize = true;
            this.lblOptionRelayLink.Location = new System.Drawing.Point(401, 6);
            this.lblOptionRelayLink.Name = "lblOptionRelayLink";
            this.lblOptionRelayLink.Size = new System.Drawing.Size(100, 12);
            this.lblOptionRelayLink.TabIndex = 3;
            this.lblOptionRelayLink.TabStop = true;
            this.lblOptionRelayLink.Text = "lblOptionRelayLink";
            // 
            // lblOptionRelayNotes
            // 
            this.lblOptionRelayNotes.AutoSize = true;
            this.lblOptionRelayNotes.ForeColor = System.Drawing.Color.Red;
            this.lblOptionRelayNotes.Location = new System.Drawing.Point(286, 6);
            this.lblOptionRelayNotes.Name = "lblOptionRelayNotes";
            this.lblOptionRelayNotes.Size = new System.Drawing.Size(109, 12);
            this.lblOptionRelayNotes.TabIndex = 2;
            this.lblOptionRelayNotes.Text = "lblOptionRelayNotes";
            // 
            // rbOptionRelayOff
            // 
            this.rbOptionRelayOff.AutoSize = true;
            this.rbOptionRelayOff.BackColor = System.Drawing.Color.Transparent;
            this.rbOptionRelayOff.KeyName = "";
            this.rbOptionRelayOff.Location = new System.Drawing.Point(174, 4);
            this.rbOptionRelayOff.Name = "rbOptionRelayOff";
            this.rbOptionRelayOff.Size = new System.Drawing.Size(47, 16);
            this.rbOptionRelayOff.TabIndex = 1;
            this.rbOptionRelayOff.TabStop = true;
            this.rbOptionRelayOff.Text = "無効";
            this.rbOptionRelayOff.UseVisualStyleBackColor = false;
            this.rbOptionRelayOff.Value = null;
            // 
            // rbOptionRelayOn
            // 
            this.rbOptionRelayOn.AutoSize = true;
            this.rbOptionRelayOn.BackColor = System.Drawing.Color.Transparent;
            this.rbOptionRelayOn.KeyName = "";
            this.rbOptionRelayOn.Location = new System.Drawing.Point(6, 4);
            this.rbOptionRelayOn.Name = "rbOptionRelayOn";
            this.rbOptionRelayOn.Size = new System.Drawing.Size(47, 16);
            this.rbOptionRelayOn.TabIndex = 0;
            this.rbOptionRelayOn.TabStop = true;
            this.rbOptionRelayOn.Text = "有効";
            this.rbOptionRelayOn.UseVisualStyleBackColor = false;
            this.rbOptionRelayOn.Value = null;
            // 
            // lblOptionRelay
            // 
            this.lblOptionRelay.AutoSize = true;
            this.lblOptionRelay.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 708);
            this.lblOptionRelay.Name = "lblOptionRelay";
            this.lblOptionRelay.Size = new System.Drawing.Size(87, 12);
            this.lblOptionRelay.TabIndex = 5;
            this.lblOptionRelay.Text = "ｵﾌﾟｼｮﾝﾘﾚｰ連動";
            // 
            // plFunctionSelection
            // 
            this.plFunctionSelection.Controls.Add(this.lblSifEventNotes3);
            this.plFunctionSelection.Controls.Add(this.lblSifEventNotes2);
            this.plFunctionSelection.Controls.Add(this.lblSifEventNotes1);
            this.plFunctionSelection.Controls.Add(this.lblSifEventNodeNoRange);
            this.plFunctionSelection.Controls.Add(this.btnSifEventTermSelect);
            this.plFunctionSelection.Controls.Add(this.txtSifEventNodeNo);
            this.plFunctionSelection.Controls.Add(this.lblSifEventNodeNo);
            this.plFunctionSelection.Controls.Add(this.lblRevolvingLightNotes);
            this.plFunctionSelection.Controls.Add(this.lblPagingAmpControl);
            this.plFunctionSelection.Controls.Add(this.rbCallingOutput);
            this.plFunctionSelection.Controls.Add(this.rbContactOutputChange);
            this.plFunctionSelection.Controls.Add(this.rbToiletIndicator);
            this.plFunctionSelection.Controls.Add(this.plRecoveryMethod);
            this.plFunctionSelection.Controls.Add(this.lblRecoveryMethod);
            this.plFunctionSelection.Controls.Add(this.plRevolvingLight);
            this.plFunctionSelection.Controls.Add(this.rbRevolvingLight);
            this.plFunctionSelection.Controls.Add(this.rbUnlockKeyInput);
            this.plFunctionSelection.Controls.Add(this.rbPagingAmpControl);
            this.plFunctionSelection.Controls.Add(this.plTransferOutput);
            this.plFunctionSelection.Controls.Add(this.rbTransferOutput);
            this.plFunctionSelection.Controls.Add(this.rbFunctionNone);
            this.plFunctionSelection.Location = new System.Drawing.Point(302, 38);
            this.plFunctionSelection.Name = "plFunctionSelection";
            this.plFunctionSelection.Size = new System.Drawing.Size(1042, 659);
            this.plFunctionSelection.TabIndex = 4;
            // 
            // lblSifEventNotes3
            // 
            this.lblSifEventNotes3.AutoSize = true;
            this.lblSifEventNotes3.ForeColor = System.Drawing.Color.Red;
            this.lblSifEventNotes3.Location = new System.Drawing.Point(61, 539);
            this.lblSifEventNotes3.Name = "lblSifEventNotes3";
            this.lblSifEventNotes3.Size = new System.Drawing.Size(437, 12);
            this.lblSifEventNotes3.TabIndex = 20;
            this.lblSifEventNotes3.Text = "(*) 接点出力変化SIF連動を行う場合は、SIF送信元端末のSIF通信設定を行ってください。";
            // 
            // lblSifEventNotes2
            // 
            this.lblSifEventNotes2.AutoSize = true;
            this.lblSifEventNotes2.ForeColor = System.Drawing.Color.Red;
            this.lblSifEventNotes2.Location = new System.Drawing.Point(61, 621);
            this.lblSifEventNotes2.Name = "lblSifEventNotes2";
            this.lblSifEventNotes2.Size = new System.Drawing.Size(424, 12);
            this.lblSifEventNotes2.TabIndex = 18;
            this.lblSifEventNotes2.Text = "(*)空白の時は、全てのSIF送信元端末の接点出力1の接点変化に連動して動作します。";
            // 
            // lblSifEventNotes1
            // 
            this.lblSifEventNotes1.AutoSize = true;
            this.lblSifEventNotes1.ForeColor = System.Drawing.Color.Red;
            this.lblSifEventNotes1.Location = new System.Drawing.Point(61, 604);
            this.lblSifEventNotes1.Name = "lblSifEventNotes1";
            this.lblSifEventNotes1.Size = new System.Drawing.Size(460, 12);
            this.lblSifEventNotes1.TabIndex = 17;
            this.lblSifEventNotes1.Text = "(*)接点出力変化SIF連動は、SIF送信元端末の接点出力1の接点変化に連動して動作します。";
            // 
            // lblSifEventNodeNoRange
            // 
            this.lblSifEventNodeNoRange.AutoSize = true;
            this.lblSifEventNodeNoRange.ForeColor = System.Drawing.Color.Red;
            this.lblSifEventNodeNoRange.Location = new System.Drawing.Point(584, 579);
            this.lblSifEventNodeNoRange.Name = "lblSifEventNodeNoRange";
            this.lblSifEventNodeNoRange.Size = new System.Drawing.Size(101, 12);
            this.lblSifEventNodeNoRange.TabIndex = 16;
            this.lblSifEventNodeNoRange.Text = "半角数字3-32文字";
            // 
            // btnSifEventTermSelect
            // 
            this.btnSifEventTermSelect.AutoSize = true;
            this.btnSifEventTermSelect.BackColor = System.Drawing.Color.Transparent;
            this.btnSifEventTermSelect.Location = new System.Drawing.Point(478, 574);
            this.btnSifEventTermSelect.Name = "btnSifEventTermSelect";
            this.btnSifEventTermSelect.Size = new System.Drawing.Size(100, 22);
            this.btnSifEventTermSelect.TabIndex = 15;
            this.btnSifEventTermSelect.Text = "端末選択";
            this.btnSifEventTermSelect.UseVisualStyleBackColor = false;
            // 
            // txtSifEventNodeNo
            // 
            this.txtSifEventNodeNo.InputMask = "";
            this.txtSifEventNodeNo.KeyName = "";
            this.txtSifEventNodeNo.Location = new System.Drawing.Point(230, 576);
            this.txtSifEventNodeNo.Name = "txtSifEventNodeNo";
            this.txtSifEventNodeNo.Size = new System.Drawing.Size(242, 19);
            this.txtSifEventNodeNo.TabIndex = WEEKLY_ROWS_COUNT;
            // 
            // lblSifEventNodeNo
            // 
            this.lblSifEventNodeNo.AutoSize = true;
            this.lblSifEventNodeNo.Location = new System.Drawing.Point(42, 561);
            this.lblSifEventNodeNo.Name = "lblSifEventNodeNo";
            this.lblSifEventNodeNo.Size = new System.Drawing.Size(89, 12);
            this.lblSifEventNodeNo.TabIndex = 13;
            this.lblSifEventNodeNo.Text = "制御元端末番号";
            // 
            // lblRevolvingLightNotes
            // 
            this.lblRevolvingLightNotes.AutoSize = true;
            this.lblRevolvingLightNotes.ForeColor = System.Drawing.Color.Red;
            this.lblRevolvingLightNotes.Location = new System.Drawing.Point(228, 333);
            this.lblRevolvingLightNotes.Name = "lblRevolvingLightNotes";
            this.lblRevolvingLightNotes.Size = new System.Drawing.Size(122, 12);
            this.lblRevolvingLightNotes.TabIndex = 7;
            this.lblRevolvingLightNotes.Text = "lblRevolvingLightNotes";
            // 
            // lblPagingAmpControl
            // 
            this.lblPagingAmpControl.AutoSize = true;
            this.lblPagingAmpControl.ForeColor = System.Drawing.Color.Red;
            this.lblPagingAmpControl.Location = new System.Drawing.Point(228, 286);
            this.lblPagingAmpControl.Name = "lblPagingAmpControl";
            this.lblPagingAmpControl.Size = new System.Drawing.Size(687, 12);
            this.lblPagingAmpControl.TabIndex = 4;
            this.lblPagingAmpControl.Text = "(*)「本体機器設定の音響設定の受話音出力仕様」の設定で「通話・ページングとも本体スピーカー」以外が設定されている場合のみ動作します。\t";
            // 
            // rbCallingOutput
            // 
            this.rbCallingOutput.AutoSize = true;
            this.rbCallingOutput.BackColor = System.Drawing.Color.Transparent;
            this.rbCallingOutput.KeyName = "";
            this.rbCallingOutput.Location = new System.Drawing.Point(6, 636);
            this.rbCallingOutput.Name = "rbCallingOutput";
            this.rbCallingOutput.Size = new System.Drawing.Size(188, 16);
            this.rbCallingOutput.TabIndex = 19;
            this.rbCallingOutput.TabStop = true;
            this.rbCallingOutput.Text = "接点入力による呼出・通話中出力";
            this.rbCallingOutput.UseVisualStyleBackColor = false;
            this.rbCallingOutput.Value = null;
            // 
            // rbContactOutputChange
            // 
            this.rbContactOutputChange.AutoSize = true;
            this.rbContactOutputChange.BackColor = System.Drawing.Color.Transparent;
            this.rbContactOutputChange.KeyName = "";
            this.rbContactOutputChange.Location = new System.Drawing.Point(6, 517);
            this.rbContactOutputChange.Name = "rbContactOutputChange";
            this.rbContactOutputChange.Size = new System.Drawing.Size(136, 16);
            this.rbContactOutputChange.TabIndex = 12;
            this.rbContactOutputChange.TabStop = true;
            this.rbContactOutputChange.Text = "接点出力変化SIF連動";
            this.rbContactOutputChange.UseVisualStyleBackColor = false;
            this.rbContactOutputChange.Value = null;
            // 
            // rbToiletIndicator
            // 
            this.rbToiletIndicator.AutoSize = true;
            this.rbToiletIndicator.BackColor = System.Drawing.Color.Transparent;
            this.rbToiletIndicator.KeyName = "";
            this.rbToiletIndicator.Location = new System.Drawing.Point(6, 493);
            this.rbToiletIndicator.Name = "rbToiletIndicator";
            this.rbToiletIndicator.Size = new System.Drawing.Size(103, 16);
            this.rbToiletIndicator.TabIndex = 11;
            this.rbToiletIndicator.TabStop = true;
            this.rbToiletIndicator.Text = "ﾄｲﾚ表示器連動";
            this.rbToiletIndicator.UseVisualStyleBackColor = false;
            this.rbToiletIndicator.Value = null;
            // 
            // plRecoveryMethod
            // 
            this.plRecoveryMethod.Controls.Add(this.rbCallRecovery);
            this.plRecoveryMethod.Controls.Add(this.rbLocalRecovery);
            this.plRecoveryMethod.Location = new System.Drawing.Point(230, 460);
            this.plRecoveryMethod.Name = "plRecoveryMethod";
            this.plRecoveryMethod.Size = new System.Drawing.Size(464, 24);
            this.plRecoveryMethod.TabIndex = 10;
            // 
            // rbCallRecovery
            // 
            this.rbCallRecovery.AutoSize = true;
            this.rbCallRecovery.BackColor = System.Drawing.Color.Transparent;
            this.rbCallRecovery.KeyName = "";
            this.rbCallRecovery.Location = new System.Drawing.Point(171, 4);
            this.rbCallRecovery.Name = "rbCallRecovery";
            this.rbCallRecovery.Size = new System.Drawing.Size(71, 16);
            this.rbCallRecovery.TabIndex = 1;
            this.rbCallRecovery.TabStop = true;
            this.rbCallRecovery.Text = "通話復旧";
            this.rbCallRecovery.UseVisualStyleBackColor = false;
            this.rbCallRecovery.Value = null;
            // 
            // rbLocalRecovery
            // 
            this.rbLocalRecovery.AutoSize = true;
            this.rbLocalRecovery.BackColor = System.Drawing.Color.Transparent;
            this.rbLocalRecovery.KeyName = "";
            this.rbLocalRecovery.Location = new System.Drawing.Point(3, 4);
            this.rbLocalRecovery.Name = "rbLocalRecovery";
            this.rbLocalRecovery.Size = new System.Drawing.Size(71, 16);
            this.rbLocalRecovery.TabIndex = 0;
            this.rbLocalRecovery.TabStop = true;
            this.rbLocalRecovery.Text = "現場復旧";
            this.rbLocalRecovery.UseVisualStyleBackColor = false;
            this.rbLocalRecovery.Value = null;
            // 
            // lblRecoveryMethod
            // 
            this.lblRecoveryMethod.AutoSize = true;
            this.lblRecoveryMethod.Location = new System.Drawing.Point(24, 467);
            this.lblRecoveryMethod.Name = "lblRecoveryMethod";
            this.lblRecoveryMethod.Size = new System.Drawing.Size(53, 12);
            this.lblRecoveryMethod.TabIndex = 9;
            this.lblRecoveryMethod.Text = "復旧方法";
            // 
            // plRevolvingLight
            // 
            this.plRevolvingLight.Controls.Add(this.chbLightTalkUrgent);
            this.plRevolvingLight.Controls.Add(this.chbLightCallSendUrgent);
            this.plRevolvingLight.Controls.Add(this.lblLightTalkUrgent);
            this.plRevolvingLight.Controls.Add(this.lblLightCallSendUrgent);
            this.plRevolvingLight.Controls.Add(this.chbLightTalkPriority);
            this.plRevolvingLight.Controls.Add(this.chbLightCallSendPriority);
            this.plRevolvingLight.Controls.Add(this.lblLightTalkPriority);
            this.plRevolvingLight.Controls.Add(this.lblLightCallSendPriority);
            this.plRevolvingLight.Controls.Add(this.chbLightTalkNormal);
            this.plRevolvingLight.Controls.Add(this.chbLightCallSendNormal);
            this.plRevolvingLight.Controls.Add(this.lblLightTalkNormal);
            this.plRevolvingLight.Controls.Add(this.lblLightCallSendNormal);
            this.plRevolvingLight.Controls.Add(this.lblLightTalk);
            this.plRevolvingLight.Controls.Add(this.lblLightCallSend);
            this.plRevolvingLight.Controls.Add(this.lblLightUrgent);
            this.plRevolvingLight.Controls.Add(this.lblRevolvingLightTrigger);
            this.plRevolvingLight.Controls.Add(this.lblLightPriority);
            this.plRevolvingLight.Controls.Add(this.lblLightNormal);
            this.plRevolvingLight.Location = new System.Drawing.Point(22, 353);
            this.plRevolvingLight.Name = "plRevolvingLight";
            this.plRevolvingLight.Size = new System.Drawing.Size(416, 100);
            this.plRevolvingLight.TabIndex = 8;
            // 
            // chbLightTalkUrgent
            // 
            this.chbLightTalkUrgent.AutoSize = true;
            this.chbLightTalkUrgent.Location = new System.Drawing.Point(366, 73);
            this.chbLightTalkUrgent.Name = "chbLightTalkUrgent";
            this.chbLightTalkUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightTalkUrgent.TabIndex = 17;
            this.chbLightTalkUrgent.UseVisualStyleBackColor = true;
            // 
            // chbLightCallSendUrgent
            // 
            this.chbLightCallSendUrgent.AutoSize = true;
            this.chbLightCallSendUrgent.Location = new System.Drawing.Point(366, 41);
            this.chbLightCallSendUrgent.Name = "chbLightCallSendUrgent";
            this.chbLightCallSendUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightCallSendUrgent.TabIndex = 10;
            this.chbLightCallSendUrgent.UseVisualStyleBackColor = true;
            // 
            // lblLightTalkUrgent
            // 
            this.lblLightTalkUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightTalkUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightTalkUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightTalkUrgent.Location = new System.Drawing.Point(337, 63);
            this.lblLightTalkUrgent.Name = "lblLightTalkUrgent";
            this.lblLightTalkUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblLightTalkUrgent.TabIndex = 16;
            this.lblLightTalkUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightCallSendUrgent
            // 
            this.lblLightCallSendUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightCallSendUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightCallSendUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightCallSendUrgent.Location = new System.Drawing.Point(337, 31);
            this.lblLightCallSendUrgent.Name = "lblLightCallSendUrgent";
            this.lblLightCallSendUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblLightCallSendUrgent.TabIndex = 9;
            this.lblLightCallSendUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbLightTalkPriority
            // 
            this.chbLightTalkPriority.AutoSize = true;
            this.chbLightTalkPriority.Location = new System.Drawing.Point(295, 73);
            this.chbLightTalkPriority.Name = "chbLightTalkPriority";
            this.chbLightTalkPriority.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightTalkPriority.TabIndex = 15;
            this.chbLightTalkPriority.UseVisualStyleBackColor = true;
            // 
            // chbLightCallSendPriority
            // 
            this.chbLightCallSendPriority.AutoSize = true;
            this.chbLightCallSendPriority.Location = new System.Drawing.Point(295, 41);
            this.chbLightCallSendPriority.Name = "chbLightCallSendPriority";
            this.chbLightCallSendPriority.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightCallSendPriority.TabIndex = 8;
            this.chbLightCallSendPriority.UseVisualStyleBackColor = true;
            // 
            // lblLightTalkPriority
            // 
            this.lblLightTalkPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightTalkPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightTalkPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightTalkPriority.Location = new System.Drawing.Point(266, 63);
            this.lblLightTalkPriority.Name = "lblLightTalkPriority";
            this.lblLightTalkPriority.Size = new System.Drawing.Size(72, 33);
            this.lblLightTalkPriority.TabIndex = WEEKLY_ROWS_COUNT;
            this.lblLightTalkPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightCallSendPriority
            // 
            this.lblLightCallSendPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightCallSendPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightCallSendPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightCallSendPriority.Location = new System.Drawing.Point(266, 31);
            this.lblLightCallSendPriority.Name = "lblLightCallSendPriority";
            this.lblLightCallSendPriority.Size = new System.Drawing.Size(72, 33);
            this.lblLightCallSendPriority.TabIndex = 7;
            this.lblLightCallSendPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbLightTalkNormal
            // 
            this.chbLightTalkNormal.AutoSize = true;
            this.chbLightTalkNormal.Location = new System.Drawing.Point(224, 73);
            this.chbLightTalkNormal.Name = "chbLightTalkNormal";
            this.chbLightTalkNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightTalkNormal.TabIndex = 13;
            this.chbLightTalkNormal.UseVisualStyleBackColor = true;
            // 
            // chbLightCallSendNormal
            // 
            this.chbLightCallSendNormal.AutoSize = true;
            this.chbLightCallSendNormal.Location = new System.Drawing.Point(224, 41);
            this.chbLightCallSendNormal.Name = "chbLightCallSendNormal";
            this.chbLightCallSendNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbLightCallSendNormal.TabIndex = 6;
            this.chbLightCallSendNormal.UseVisualStyleBackColor = true;
            // 
            // lblLightTalkNormal
            // 
            this.lblLightTalkNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightTalkNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightTalkNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightTalkNormal.Location = new System.Drawing.Point(195, 63);
            this.lblLightTalkNormal.Name = "lblLightTalkNormal";
            this.lblLightTalkNormal.Size = new System.Drawing.Size(72, 33);
            this.lblLightTalkNormal.TabIndex = 12;
            this.lblLightTalkNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightCallSendNormal
            // 
            this.lblLightCallSendNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightCallSendNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightCallSendNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightCallSendNormal.Location = new System.Drawing.Point(195, 31);
            this.lblLightCallSendNormal.Name = "lblLightCallSendNormal";
            this.lblLightCallSendNormal.Size = new System.Drawing.Size(72, 33);
            this.lblLightCallSendNormal.TabIndex = 5;
            this.lblLightCallSendNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightTalk
            // 
            this.lblLightTalk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightTalk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightTalk.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightTalk.Location = new System.Drawing.Point(4, 63);
            this.lblLightTalk.Name = "lblLightTalk";
            this.lblLightTalk.Size = new System.Drawing.Size(192, 33);
            this.lblLightTalk.TabIndex = 11;
            this.lblLightTalk.Text = "通話中";
            this.lblLightTalk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLightCallSend
            // 
            this.lblLightCallSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblLightCallSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightCallSend.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightCallSend.Location = new System.Drawing.Point(4, 31);
            this.lblLightCallSend.Name = "lblLightCallSend";
            this.lblLightCallSend.Size = new System.Drawing.Size(192, 33);
            this.lblLightCallSend.TabIndex = 4;
            this.lblLightCallSend.Text = "呼出発信中";
            this.lblLightCallSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLightUrgent
            // 
            this.lblLightUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblLightUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightUrgent.Location = new System.Drawing.Point(337, 2);
            this.lblLightUrgent.Name = "lblLightUrgent";
            this.lblLightUrgent.Size = new System.Drawing.Size(72, 30);
            this.lblLightUrgent.TabIndex = 3;
            this.lblLightUrgent.Text = "緊急";
            this.lblLightUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRevolvingLightTrigger
            // 
            this.lblRevolvingLightTrigger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblRevolvingLightTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRevolvingLightTrigger.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblRevolvingLightTrigger.Location = new System.Drawing.Point(4, 2);
            this.lblRevolvingLightTrigger.Name = "lblRevolvingLightTrigger";
            this.lblRevolvingLightTrigger.Size = new System.Drawing.Size(192, 30);
            this.lblRevolvingLightTrigger.TabIndex = 0;
            this.lblRevolvingLightTrigger.Text = "回転灯連動ﾄﾘｶﾞｰ";
            this.lblRevolvingLightTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightPriority
            // 
            this.lblLightPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblLightPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightPriority.Location = new System.Drawing.Point(266, 2);
            this.lblLightPriority.Name = "lblLightPriority";
            this.lblLightPriority.Size = new System.Drawing.Size(72, 30);
            this.lblLightPriority.TabIndex = 2;
            this.lblLightPriority.Text = "優先";
            this.lblLightPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblLightNormal
            // 
            this.lblLightNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblLightNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblLightNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblLightNormal.Location = new System.Drawing.Point(195, 2);
            this.lblLightNormal.Name = "lblLightNormal";
            this.lblLightNormal.Size = new System.Drawing.Size(72, 30);
            this.lblLightNormal.TabIndex = 1;
            this.lblLightNormal.Text = "通常";
            this.lblLightNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbRevolvingLight
            // 
            this.rbRevolvingLight.AutoSize = true;
            this.rbRevolvingLight.BackColor = System.Drawing.Color.Transparent;
            this.rbRevolvingLight.KeyName = "";
            this.rbRevolvingLight.Location = new System.Drawing.Point(6, 331);
            this.rbRevolvingLight.Name = "rbRevolvingLight";
            this.rbRevolvingLight.Size = new System.Drawing.Size(83, 16);
            this.rbRevolvingLight.TabIndex = 6;
            this.rbRevolvingLight.TabStop = true;
            this.rbRevolvingLight.Text = "回転灯連動";
            this.rbRevolvingLight.UseVisualStyleBackColor = false;
            this.rbRevolvingLight.Value = null;
            // 
            // rbUnlockKeyInput
            // 
            this.rbUnlockKeyInput.AutoSize = true;
            this.rbUnlockKeyInput.BackColor = System.Drawing.Color.Transparent;
            this.rbUnlockKeyInput.KeyName = "";
            this.rbUnlockKeyInput.Location = new System.Drawing.Point(6, 308);
            this.rbUnlockKeyInput.Name = "rbUnlockKeyInput";
            this.rbUnlockKeyInput.Size = new System.Drawing.Size(189, 16);
            this.rbUnlockKeyInput.TabIndex = 5;
            this.rbUnlockKeyInput.TabStop = true;
            this.rbUnlockKeyInput.Text = "解錠・ｷｰ入力連動（電気錠解錠）";
            this.rbUnlockKeyInput.UseVisualStyleBackColor = false;
            this.rbUnlockKeyInput.Value = null;
            // 
            // rbPagingAmpControl
            // 
            this.rbPagingAmpControl.AutoSize = true;
            this.rbPagingAmpControl.BackColor = System.Drawing.Color.Transparent;
            this.rbPagingAmpControl.KeyName = "";
            this.rbPagingAmpControl.Location = new System.Drawing.Point(6, 286);
            this.rbPagingAmpControl.Name = "rbPagingAmpControl";
            this.rbPagingAmpControl.Size = new System.Drawing.Size(115, 16);
            this.rbPagingAmpControl.TabIndex = 3;
            this.rbPagingAmpControl.TabStop = true;
            this.rbPagingAmpControl.Text = "ﾍﾟｰｼﾞﾝｸﾞｱﾝﾌﾟ制御";
            this.rbPagingAmpControl.UseVisualStyleBackColor = false;
            this.rbPagingAmpControl.Value = null;
            // 
            // plTransferOutput
            // 
            this.plTransferOutput.Controls.Add(this.lblMonitoredUrgent);
            this.plTransferOutput.Controls.Add(this.chbPagingReceiveUrgent);
            this.plTransferOutput.Controls.Add(this.lblPagingReceiveUrgent);
            this.plTransferOutput.Controls.Add(this.chbPagingSendUrgent);
            this.plTransferOutput.Controls.Add(this.lblPagingSendUrgent);
            this.plTransferOutput.Controls.Add(this.chbTalkUrgent);
            this.plTransferOutput.Controls.Add(this.lblTalkUrgent);
            this.plTransferOutput.Controls.Add(this.chbCallReceiveUrgent);
            this.plTransferOutput.Controls.Add(this.lblCallReceiveUrgent);
            this.plTransferOutput.Controls.Add(this.chbCallSendUrgent);
            this.plTransferOutput.Controls.Add(this.lblCallSendUrgent);
            this.plTransferOutput.Controls.Add(this.lblTransOutputUrgent);
            this.plTransferOutput.Controls.Add(this.lblMonitoredPriority);
            this.plTransferOutput.Controls.Add(this.lblPagingReceivePriority);
            this.plTransferOutput.Controls.Add(this.lblPagingSendPriority);
            this.plTransferOutput.Controls.Add(this.chbTalkPriority);
            this.plTransferOutput.Controls.Add(this.lblTalkPriority);
            this.plTransferOutput.Controls.Add(this.chbCallReceivePriority);
            this.plTransferOutput.Controls.Add(this.lblCallReceivePriority);
            this.plTransferOutput.Controls.Add(this.chbCallSendPriority);
            this.plTransferOutput.Controls.Add(this.lblCallSendPriority);
            this.plTransferOutput.Controls.Add(this.lblTransOutputPriority);
            this.plTransferOutput.Controls.Add(this.chbMonitoredNormal);
            this.plTransferOutput.Controls.Add(this.lblMonitoredNormal);
            this.plTransferOutput.Controls.Add(this.chbPagingReceiveNormal);
            this.plTransferOutput.Controls.Add(this.lblPagingReceiveNormal);
            this.plTransferOutput.Controls.Add(this.chbPagingSendNormal);
            this.plTransferOutput.Controls.Add(this.lblPagingSendNormal);
            this.plTransferOutput.Controls.Add(this.chbTalkNormal);
            this.plTransferOutput.Controls.Add(this.lblTalkNormal);
            this.plTransferOutput.Controls.Add(this.chbCallReceiveNormal);
            this.plTransferOutput.Controls.Add(this.lblCallReceiveNormal);
            this.plTransferOutput.Controls.Add(this.chbCallSendNormal);
            this.plTransferOutput.Controls.Add(this.lblCallSendNormal);
            this.plTransferOutput.Controls.Add(this.lblTransOutputNormal);
            this.plTransferOutput.Controls.Add(this.lblMonitored);
            this.plTransferOutput.Controls.Add(this.lblPagingReceive);
            this.plTransferOutput.Controls.Add(this.lblPagingSend);
            this.plTransferOutput.Controls.Add(this.lblTalk);
            this.plTransferOutput.Controls.Add(this.lblCallReceive);
            this.plTransferOutput.Controls.Add(this.lblCallSend);
            this.plTransferOutput.Controls.Add(this.lblTransOutputTrigger);
            this.plTransferOutput.Location = new System.Drawing.Point(22, 52);
            this.plTransferOutput.Name = "plTransferOutput";
            this.plTransferOutput.Size = new System.Drawing.Size(416, 228);
            this.plTransferOutput.TabIndex = 2;
            // 
            // lblMonitoredUrgent
            // 
            this.lblMonitoredUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblMonitoredUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitoredUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMonitoredUrgent.Location = new System.Drawing.Point(337, 191);
            this.lblMonitoredUrgent.Name = "lblMonitoredUrgent";
            this.lblMonitoredUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblMonitoredUrgent.TabIndex = 41;
            this.lblMonitoredUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbPagingReceiveUrgent
            // 
            this.chbPagingReceiveUrgent.AutoSize = true;
            this.chbPagingReceiveUrgent.Location = new System.Drawing.Point(366, 169);
            this.chbPagingReceiveUrgent.Name = "chbPagingReceiveUrgent";
            this.chbPagingReceiveUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbPagingReceiveUrgent.TabIndex = 36;
            this.chbPagingReceiveUrgent.UseVisualStyleBackColor = true;
            // 
            // lblPagingReceiveUrgent
            // 
            this.lblPagingReceiveUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingReceiveUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingReceiveUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingReceiveUrgent.Location = new System.Drawing.Point(337, 159);
            this.lblPagingReceiveUrgent.Name = "lblPagingReceiveUrgent";
            this.lblPagingReceiveUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblPagingReceiveUrgent.TabIndex = 35;
            this.lblPagingReceiveUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbPagingSendUrgent
            // 
            this.chbPagingSendUrgent.AutoSize = true;
            this.chbPagingSendUrgent.Location = new System.Drawing.Point(366, 137);
            this.chbPagingSendUrgent.Name = "chbPagingSendUrgent";
            this.chbPagingSendUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbPagingSendUrgent.TabIndex = 30;
            this.chbPagingSendUrgent.UseVisualStyleBackColor = true;
            // 
            // lblPagingSendUrgent
            // 
            this.lblPagingSendUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingSendUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingSendUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingSendUrgent.Location = new System.Drawing.Point(337, 127);
            this.lblPagingSendUrgent.Name = "lblPagingSendUrgent";
            this.lblPagingSendUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblPagingSendUrgent.TabIndex = WEEKLY_COLS_COUNT;
            this.lblPagingSendUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbTalkUrgent
            // 
            this.chbTalkUrgent.AutoSize = true;
            this.chbTalkUrgent.Location = new System.Drawing.Point(366, 105);
            this.chbTalkUrgent.Name = "chbTalkUrgent";
            this.chbTalkUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbTalkUrgent.TabIndex = 24;
            this.chbTalkUrgent.UseVisualStyleBackColor = true;
            // 
            // lblTalkUrgent
            // 
            this.lblTalkUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTalkUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTalkUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTalkUrgent.Location = new System.Drawing.Point(337, 95);
            this.lblTalkUrgent.Name = "lblTalkUrgent";
            this.lblTalkUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblTalkUrgent.TabIndex = 23;
            this.lblTalkUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallReceiveUrgent
            // 
            this.chbCallReceiveUrgent.AutoSize = true;
            this.chbCallReceiveUrgent.Location = new System.Drawing.Point(366, 73);
            this.chbCallReceiveUrgent.Name = "chbCallReceiveUrgent";
            this.chbCallReceiveUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallReceiveUrgent.TabIndex = 17;
            this.chbCallReceiveUrgent.UseVisualStyleBackColor = true;
            // 
            // lblCallReceiveUrgent
            // 
            this.lblCallReceiveUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallReceiveUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallReceiveUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallReceiveUrgent.Location = new System.Drawing.Point(337, 63);
            this.lblCallReceiveUrgent.Name = "lblCallReceiveUrgent";
            this.lblCallReceiveUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblCallReceiveUrgent.TabIndex = 16;
            this.lblCallReceiveUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallSendUrgent
            // 
            this.chbCallSendUrgent.AutoSize = true;
            this.chbCallSendUrgent.Location = new System.Drawing.Point(366, 41);
            this.chbCallSendUrgent.Name = "chbCallSendUrgent";
            this.chbCallSendUrgent.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallSendUrgent.TabIndex = 10;
            this.chbCallSendUrgent.UseVisualStyleBackColor = true;
            // 
            // lblCallSendUrgent
            // 
            this.lblCallSendUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallSendUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallSendUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallSendUrgent.Location = new System.Drawing.Point(337, 31);
            this.lblCallSendUrgent.Name = "lblCallSendUrgent";
            this.lblCallSendUrgent.Size = new System.Drawing.Size(72, 33);
            this.lblCallSendUrgent.TabIndex = 9;
            this.lblCallSendUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTransOutputUrgent
            // 
            this.lblTransOutputUrgent.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTransOutputUrgent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTransOutputUrgent.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransOutputUrgent.Location = new System.Drawing.Point(337, 2);
            this.lblTransOutputUrgent.Name = "lblTransOutputUrgent";
            this.lblTransOutputUrgent.Size = new System.Drawing.Size(72, 30);
            this.lblTransOutputUrgent.TabIndex = 3;
            this.lblTransOutputUrgent.Text = "緊急";
            this.lblTransOutputUrgent.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMonitoredPriority
            // 
            this.lblMonitoredPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblMonitoredPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitoredPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMonitoredPriority.Location = new System.Drawing.Point(266, 191);
            this.lblMonitoredPriority.Name = "lblMonitoredPriority";
            this.lblMonitoredPriority.Size = new System.Drawing.Size(72, 33);
            this.lblMonitoredPriority.TabIndex = 40;
            this.lblMonitoredPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPagingReceivePriority
            // 
            this.lblPagingReceivePriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingReceivePriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingReceivePriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingReceivePriority.Location = new System.Drawing.Point(266, 159);
            this.lblPagingReceivePriority.Name = "lblPagingReceivePriority";
            this.lblPagingReceivePriority.Size = new System.Drawing.Size(72, 33);
            this.lblPagingReceivePriority.TabIndex = 34;
            this.lblPagingReceivePriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPagingSendPriority
            // 
            this.lblPagingSendPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingSendPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingSendPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingSendPriority.Location = new System.Drawing.Point(266, 127);
            this.lblPagingSendPriority.Name = "lblPagingSendPriority";
            this.lblPagingSendPriority.Size = new System.Drawing.Size(72, 33);
            this.lblPagingSendPriority.TabIndex = 28;
            this.lblPagingSendPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbTalkPriority
            // 
            this.chbTalkPriority.AutoSize = true;
            this.chbTalkPriority.Location = new System.Drawing.Point(295, 105);
            this.chbTalkPriority.Name = "chbTalkPriority";
            this.chbTalkPriority.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbTalkPriority.TabIndex = 22;
            this.chbTalkPriority.UseVisualStyleBackColor = true;
            // 
            // lblTalkPriority
            // 
            this.lblTalkPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTalkPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTalkPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTalkPriority.Location = new System.Drawing.Point(266, 95);
            this.lblTalkPriority.Name = "lblTalkPriority";
            this.lblTalkPriority.Size = new System.Drawing.Size(72, 33);
            this.lblTalkPriority.TabIndex = 21;
            this.lblTalkPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallReceivePriority
            // 
            this.chbCallReceivePriority.AutoSize = true;
            this.chbCallReceivePriority.Location = new System.Drawing.Point(295, 73);
            this.chbCallReceivePriority.Name = "chbCallReceivePriority";
            this.chbCallReceivePriority.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallReceivePriority.TabIndex = 15;
            this.chbCallReceivePriority.UseVisualStyleBackColor = true;
            // 
            // lblCallReceivePriority
            // 
            this.lblCallReceivePriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallReceivePriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallReceivePriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallReceivePriority.Location = new System.Drawing.Point(266, 63);
            this.lblCallReceivePriority.Name = "lblCallReceivePriority";
            this.lblCallReceivePriority.Size = new System.Drawing.Size(72, 33);
            this.lblCallReceivePriority.TabIndex = WEEKLY_ROWS_COUNT;
            this.lblCallReceivePriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallSendPriority
            // 
            this.chbCallSendPriority.AutoSize = true;
            this.chbCallSendPriority.Location = new System.Drawing.Point(295, 41);
            this.chbCallSendPriority.Name = "chbCallSendPriority";
            this.chbCallSendPriority.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallSendPriority.TabIndex = 8;
            this.chbCallSendPriority.UseVisualStyleBackColor = true;
            // 
            // lblCallSendPriority
            // 
            this.lblCallSendPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallSendPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallSendPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallSendPriority.Location = new System.Drawing.Point(266, 31);
            this.lblCallSendPriority.Name = "lblCallSendPriority";
            this.lblCallSendPriority.Size = new System.Drawing.Size(72, 33);
            this.lblCallSendPriority.TabIndex = 7;
            this.lblCallSendPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTransOutputPriority
            // 
            this.lblTransOutputPriority.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTransOutputPriority.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTransOutputPriority.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransOutputPriority.Location = new System.Drawing.Point(266, 2);
            this.lblTransOutputPriority.Name = "lblTransOutputPriority";
            this.lblTransOutputPriority.Size = new System.Drawing.Size(72, 30);
            this.lblTransOutputPriority.TabIndex = 2;
            this.lblTransOutputPriority.Text = "優先";
            this.lblTransOutputPriority.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbMonitoredNormal
            // 
            this.chbMonitoredNormal.AutoSize = true;
            this.chbMonitoredNormal.Location = new System.Drawing.Point(224, 201);
            this.chbMonitoredNormal.Name = "chbMonitoredNormal";
            this.chbMonitoredNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbMonitoredNormal.TabIndex = 39;
            this.chbMonitoredNormal.UseVisualStyleBackColor = true;
            // 
            // lblMonitoredNormal
            // 
            this.lblMonitoredNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblMonitoredNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitoredNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMonitoredNormal.Location = new System.Drawing.Point(195, 191);
            this.lblMonitoredNormal.Name = "lblMonitoredNormal";
            this.lblMonitoredNormal.Size = new System.Drawing.Size(72, 33);
            this.lblMonitoredNormal.TabIndex = 38;
            this.lblMonitoredNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbPagingReceiveNormal
            // 
            this.chbPagingReceiveNormal.AutoSize = true;
            this.chbPagingReceiveNormal.Location = new System.Drawing.Point(224, 169);
            this.chbPagingReceiveNormal.Name = "chbPagingReceiveNormal";
            this.chbPagingReceiveNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbPagingReceiveNormal.TabIndex = 33;
            this.chbPagingReceiveNormal.UseVisualStyleBackColor = true;
            // 
            // lblPagingReceiveNormal
            // 
            this.lblPagingReceiveNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingReceiveNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingReceiveNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingReceiveNormal.Location = new System.Drawing.Point(195, 159);
            this.lblPagingReceiveNormal.Name = "lblPagingReceiveNormal";
            this.lblPagingReceiveNormal.Size = new System.Drawing.Size(72, 33);
            this.lblPagingReceiveNormal.TabIndex = 32;
            this.lblPagingReceiveNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbPagingSendNormal
            // 
            this.chbPagingSendNormal.AutoSize = true;
            this.chbPagingSendNormal.Location = new System.Drawing.Point(224, 137);
            this.chbPagingSendNormal.Name = "chbPagingSendNormal";
            this.chbPagingSendNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbPagingSendNormal.TabIndex = 27;
            this.chbPagingSendNormal.UseVisualStyleBackColor = true;
            // 
            // lblPagingSendNormal
            // 
            this.lblPagingSendNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingSendNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingSendNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingSendNormal.Location = new System.Drawing.Point(195, 127);
            this.lblPagingSendNormal.Name = "lblPagingSendNormal";
            this.lblPagingSendNormal.Size = new System.Drawing.Size(72, 33);
            this.lblPagingSendNormal.TabIndex = 26;
            this.lblPagingSendNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbTalkNormal
            // 
            this.chbTalkNormal.AutoSize = true;
            this.chbTalkNormal.Location = new System.Drawing.Point(224, 105);
            this.chbTalkNormal.Name = "chbTalkNormal";
            this.chbTalkNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbTalkNormal.TabIndex = 20;
            this.chbTalkNormal.UseVisualStyleBackColor = true;
            // 
            // lblTalkNormal
            // 
            this.lblTalkNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTalkNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTalkNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTalkNormal.Location = new System.Drawing.Point(195, 95);
            this.lblTalkNormal.Name = "lblTalkNormal";
            this.lblTalkNormal.Size = new System.Drawing.Size(72, 33);
            this.lblTalkNormal.TabIndex = 19;
            this.lblTalkNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallReceiveNormal
            // 
            this.chbCallReceiveNormal.AutoSize = true;
            this.chbCallReceiveNormal.Location = new System.Drawing.Point(224, 73);
            this.chbCallReceiveNormal.Name = "chbCallReceiveNormal";
            this.chbCallReceiveNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallReceiveNormal.TabIndex = 13;
            this.chbCallReceiveNormal.UseVisualStyleBackColor = true;
            // 
            // lblCallReceiveNormal
            // 
            this.lblCallReceiveNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallReceiveNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallReceiveNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallReceiveNormal.Location = new System.Drawing.Point(195, 63);
            this.lblCallReceiveNormal.Name = "lblCallReceiveNormal";
            this.lblCallReceiveNormal.Size = new System.Drawing.Size(72, 33);
            this.lblCallReceiveNormal.TabIndex = 12;
            this.lblCallReceiveNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chbCallSendNormal
            // 
            this.chbCallSendNormal.AutoSize = true;
            this.chbCallSendNormal.Location = new System.Drawing.Point(224, 41);
            this.chbCallSendNormal.Name = "chbCallSendNormal";
            this.chbCallSendNormal.Size = new System.Drawing.Size(15, WEEKLY_ROWS_COUNT);
            this.chbCallSendNormal.TabIndex = 6;
            this.chbCallSendNormal.UseVisualStyleBackColor = true;
            // 
            // lblCallSendNormal
            // 
            this.lblCallSendNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallSendNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallSendNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallSendNormal.Location = new System.Drawing.Point(195, 31);
            this.lblCallSendNormal.Name = "lblCallSendNormal";
            this.lblCallSendNormal.Size = new System.Drawing.Size(72, 33);
            this.lblCallSendNormal.TabIndex = 5;
            this.lblCallSendNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblTransOutputNormal
            // 
            this.lblTransOutputNormal.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTransOutputNormal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTransOutputNormal.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransOutputNormal.Location = new System.Drawing.Point(195, 2);
            this.lblTransOutputNormal.Name = "lblTransOutputNormal";
            this.lblTransOutputNormal.Size = new System.Drawing.Size(72, 30);
            this.lblTransOutputNormal.TabIndex = 1;
            this.lblTransOutputNormal.Text = "通常";
            this.lblTransOutputNormal.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblMonitored
            // 
            this.lblMonitored.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblMonitored.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblMonitored.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblMonitored.Location = new System.Drawing.Point(4, 191);
            this.lblMonitored.Name = "lblMonitored";
            this.lblMonitored.Size = new System.Drawing.Size(192, 33);
            this.lblMonitored.TabIndex = 37;
            this.lblMonitored.Text = "被ﾓﾆﾀﾘﾝｸﾞ中";
            this.lblMonitored.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPagingReceive
            // 
            this.lblPagingReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingReceive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingReceive.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingReceive.Location = new System.Drawing.Point(4, 159);
            this.lblPagingReceive.Name = "lblPagingReceive";
            this.lblPagingReceive.Size = new System.Drawing.Size(192, 33);
            this.lblPagingReceive.TabIndex = 31;
            this.lblPagingReceive.Text = "ﾍﾟｰｼﾞﾝｸﾞ着信中";
            this.lblPagingReceive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPagingSend
            // 
            this.lblPagingSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblPagingSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPagingSend.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblPagingSend.Location = new System.Drawing.Point(4, 127);
            this.lblPagingSend.Name = "lblPagingSend";
            this.lblPagingSend.Size = new System.Drawing.Size(192, 33);
            this.lblPagingSend.TabIndex = INDIV_ROWS_COUNT;
            this.lblPagingSend.Text = "ﾍﾟｰｼﾞﾝｸﾞ発信中";
            this.lblPagingSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTalk
            // 
            this.lblTalk.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblTalk.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTalk.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTalk.Location = new System.Drawing.Point(4, 95);
            this.lblTalk.Name = "lblTalk";
            this.lblTalk.Size = new System.Drawing.Size(192, 33);
            this.lblTalk.TabIndex = 18;
            this.lblTalk.Text = "通話中";
            this.lblTalk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCallReceive
            // 
            this.lblCallReceive.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallReceive.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallReceive.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallReceive.Location = new System.Drawing.Point(4, 63);
            this.lblCallReceive.Name = "lblCallReceive";
            this.lblCallReceive.Size = new System.Drawing.Size(192, 33);
            this.lblCallReceive.TabIndex = 11;
            this.lblCallReceive.Text = "呼出着信中";
            this.lblCallReceive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCallSend
            // 
            this.lblCallSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.lblCallSend.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCallSend.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblCallSend.Location = new System.Drawing.Point(4, 31);
            this.lblCallSend.Name = "lblCallSend";
            this.lblCallSend.Size = new System.Drawing.Size(192, 33);
            this.lblCallSend.TabIndex = 4;
            this.lblCallSend.Text = "呼出発信中";
            this.lblCallSend.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblTransOutputTrigger
            // 
            this.lblTransOutputTrigger.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.lblTransOutputTrigger.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblTransOutputTrigger.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblTransOutputTrigger.Location = new System.Drawing.Point(4, 2);
            this.lblTransOutputTrigger.Name = "lblTransOutputTrigger";
            this.lblTransOutputTrigger.Size = new System.Drawing.Size(192, 30);
            this.lblTransOutputTrigger.TabIndex = 0;
            this.lblTransOutputTrigger.Text = "移報出力ﾄﾘｶﾞｰ";
            this.lblTransOutputTrigger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbTransferOutput
            // 
            this.rbTransferOutput.AutoSize = true;
            this.rbTransferOutput.BackColor = System.Drawing.Color.Transparent;
            this.rbTransferOutput.KeyName = "";
            this.rbTransferOutput.Location = new System.Drawing.Point(6, 32);
            this.rbTransferOutput.Name = "rbTransferOutput";
            this.rbTransferOutput.Size = new System.Drawing.Size(71, 16);
            this.rbTransferOutput.TabIndex = 1;
            this.rbTransferOutput.TabStop = true;
            this.rbTransferOutput.Text = "移報出力";
            this.rbTransferOutput.UseVisualStyleBackColor = false;
            this.rbTransferOutput.Value = null;
            // 
            // rbFunctionNone
            // 
            this.rbFunctionNone.AutoSize = true;
            this.rbFunctionNone.BackColor = System.Drawing.Color.Transparent;
            this.rbFunctionNone.KeyName = "";
            this.rbFunctionNone.Location = new System.Drawing.Point(6, 9);
            this.rbFunctionNone.Name = "rbFunctionNone";
            this.rbFunctionNone.Size = new System.Drawing.Size(66, 16);
            this.rbFunctionNone.TabIndex = 0;
            this.rbFunctionNone.TabStop = true;
            this.rbFunctionNone.Text = "機能なし";
            this.rbFunctionNone.UseVisualStyleBackColor = false;
            this.rbFunctionNone.Value = null;
            // 
            // lblFunctionSelection
            // 
            this.lblFunctionSelection.AutoSize = true;
            this.lblFunctionSelection.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 45);
            this.lblFunctionSelection.Name = "lblFunctionSelection";
            this.lblFunctionSelection.Size = new System.Drawing.Size(53, 12);
            this.lblFunctionSelection.TabIndex = 3;
            this.lblFunctionSelection.Text = "機能選択";
            // 
            // txtTerminalName
            // 
            this.txtTerminalName.InputMask = "";
            this.txtTerminalName.KeyName = "";
            this.txtTerminalName.Location = new System.Drawing.Point(302, 12);
            this.txtTerminalName.Name = "txtTerminalName";
            this.txtTerminalName.Size = new System.Drawing.Size(200, 19);
            this.txtTerminalName.TabIndex = 1;
            // 
            // lblTerminalName
            // 
            this.lblTerminalName.AutoSize = true;
            this.lblTerminalName.Location = new System.Drawing.Point(INDIV_ROWS_COUNT, 15);
            this.lblTerminalName.Name = "lblTerminalName";
            this.lblTerminalName.Size = new System.Drawing.Size(53, 12);
            this.lblTerminalName.TabIndex = 0;
            this.lblTerminalName.Text = "端子名称";
            // 
            // lblOptionRelayKey
            // 
            this.lblOptionRelayKey.AutoSize = true;
            this.lblOptionRelayKey.Location = new System.Drawing.Point(68, 2375);
            this.lblOptionRelayKey.Name = "lblOptionRelayKey";
            this.lblOptionRelayKey.Size = new System.Drawing.Size(109, 12);
            this.lblOptionRelayKey.TabIndex = 5;
            this.lblOptionRelayKey.Text = "ｵﾌﾟｼｮﾝﾘﾚｰ認証ｷｰ：";
            // 
            // lblOptionRelayKeyRange
            // 
            this.lblOptionRelayKeyRange.AutoSize = true;
            this.lblOptionRelayKeyRange.ForeColor = System.Drawing.Color.Red;
            this.lblOptionRelayKeyRange.Location = new System.Drawing.Point(491, 2396);
            this.lblOptionRelayKeyRange.Name = "lblOptionRelayKeyRange";
            this.lblOptionRelayKeyRange.Size = new System.Drawing.Size(107, 12);
            this.lblOptionRelayKeyRange.TabIndex = 7;
            this.lblOptionRelayKeyRange.Text = "半角数字1～20文字";
            // 
            // txtOptionRelayKey
            // 
            this.txtOptionRelayKey.InputMask = "";
            this.txtOptionRelayKey.KeyName = "";
            this.txtOptionRelayKey.Location = new System.Drawing.Point(231, 2394);
            this.txtOptionRelayKey.Name = "txtOptionRelayKey";
            this.txtOptionRelayKey.Size = new System.Drawing.Size(229, 19);
            this.txtOptionRelayKey.TabIndex = 6;
            // 
            // cmbOutputNumber
            // 
            this.cmbOutputNumber.BackColor = System.Drawing.Color.White;
            this.cmbOutputNumber.DrawMode = DrawMode.OwnerDrawFixed;
            this.cmbOutputNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbOutputNumber.FormattingEnabled = true;
            this.cmbOutputNumber.KeyName = "";
            this.cmbOutputNumber.Location = new System.Drawing.Point(269, 54);
            this.cmbOutputNumber.Name = "cmbOutputNumber";
            this.cmbOutputNumber.Size = new System.Drawing.Size(138, 20);
            this.cmbOutputNumber.TabIndex = 3;
            // 
            // OutputTerminal
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightYellow;
            this.Controls.Add(this.lblOptionRelayKeyRange);
            this.Controls.Add(this.txtOptionRelayKey);
            this.Controls.Add(this.lblOptionRelayKey);
            this.Controls.Add(this.gpOutputTerminal);
            this.Controls.Add(this.cmbOutputNumber);
            this.Controls.Add(this.lblOutputNumber);
            this.Controls.Add(this.lblOutputTerminalSpec);
            this.Controls.Add(this.shapeContainer1);
            this.Name = "OutputTerminal";
            this.Size = new System.Drawing.Size(1450, 2420);
            this.gpOutputTerminal.ResumeLayout(false);
            this.gpOutputTerminal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdWeeklySchedule)).EndInit();
            this.plIndividualSchedule.ResumeLayout(false);
            this.plIndividualSchedule.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gdIndividualSchedule)).EndInit();
            this.plSoundSetting.ResumeLayout(false);
            this.plSoundSetting.PerformLayout();
            this.plAuthenticationKey.ResumeLayout(false);
            this.plAuthenticationKey.PerformLayout();
            this.plOutputTime.ResumeLayout(false);
            this.plOutputTime.PerformLayout();
            this.plOptionRelayLink.ResumeLayout(false);
            this.plOptionRelayLink.PerformLayout();
            this.plFunctionSelection.ResumeLayout(false);
            this.plFunctionSelection.PerformLayout();
            this.plRecoveryMethod.ResumeLayout(false);
            this.plRecoveryMethod.PerformLayout();
            this.plRevolvingLight.ResumeLayout(false);
            this.plRevolvingLight.PerformLayout();
            this.plTransferOutput.ResumeLayout(false);
            this.plTransferOutput.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
