/*
 * A Windows Forms user control that holds the settings screen for one output terminal. The
 * constructor builds the designer controls, applies fonts and label text, turns the whole option
 * relay link label into a single link, and then prepares the weekly and individual schedule grids.
 * The constants give the row and column layout of those two grids, including header, fixed and
 * frozen counts and the index of each data column. Any exception thrown during construction is
 * reported through SSCommon.MessageError instead of being passed to the caller.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Microsoft.VisualBasic.PowerPacks;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class OutputTerminal : UserControl
    {
        // Fix row
        public const int ROW_HEADER_1 = 0;
        /// <summary>
        /// Header rows 0 and 1 make two header rows, which matches WEEKLY_ROWS_HEADER and
        /// WEEKLY_ROWS_FIXED, both 2.
        /// </summary>
        public const int ROW_HEADER_2 = 1;
        public const int COL_CONST = 0;
        private const int WIDTH_MARGIN = 4;
        private const int HEIGHT_MARGIN = 3;

        /// <summary>
        /// With two fixed header rows out of WEEKLY_ROWS_COUNT 14, the weekly grid has 14 - 2 = 12
        /// rows left below the headers.
        /// </summary>
        public const int WEEKLY_ROWS_HEADER = 2;
        private const int WEEKLY_ROWS_COUNT = 14;
        private const int WEEKLY_ROWS_FIXED = 2;
        private const int WEEKLY_ROWS_FROZEN = 0;

        /// <summary>
        /// The weekly column counts add up as one title column plus seven blocks of
        /// WEEKLY_COLS_PER_DAY four columns: 1 + 7 * 4 = 29, which is WEEKLY_COLS_COUNT.
        /// </summary>
        public const int WEEKLY_COLS_TITLE = 1;
        public const int WEEKLY_COLS_PER_DAY = 4;
        private const int WEEKLY_COLS_COUNT = 29;
        private const int WEEKLY_COLS_FIXED = 0;
        /// <summary>
        /// A frozen count of one column covers only the title column, leaving every four-column
        /// block to its right free to scroll.
        /// </summary>
        private const int WEEKLY_COLS_FROZEN = 1;

        /// <summary>
        /// These offsets are positions 0 to 3 inside one four-column block, in the order start
        /// hour, start minute, end hour, end minute; adding one to a block's first column index
        /// selects its start minute.
        /// </summary>
        public const int WEEKLY_COL_START_TIME_H_OFFSET = 0;
        public const int WEEKLY_COL_START_TIME_M_OFFSET = 1;
        public const int WEEKLY_COL_END_TIME_H_OFFSET = 2;
        public const int WEEKLY_COL_END_TIME_M_OFFSET = 3;

        /// <summary>
        /// The individual grid has one fixed header row, so 25 - 1 = 24 of its INDIV_ROWS_COUNT
        /// rows lie below the header.
        /// </summary>
        public const int INDIV_ROWS_HEADER = 1;
        private const int INDIV_ROWS_COUNT = 25;
        private const int INDIV_ROWS_FIXED = 1;
        private const int INDIV_ROWS_FROZEN = 0;

        /// <summary>
        /// Column 0 is the single title column, and the named indexes 1 to 6 fill the remaining
        /// columns, giving INDIV_COLS_COUNT 7.
        /// </summary>
        public const int INDIV_COLS_TITLE = 1;
        private const int INDIV_COLS_COUNT = 7;
        private const int INDIV_COLS_FIXED = 0;
        private const int INDIV_COLS_FROZEN = 1;

        /// <summary>
        /// Type is the first column after the title, so its index equals INDIV_COLS_TITLE; start
        /// and end times take columns 2 to 5 and delete takes the last column, 6.
        /// </summary>
        public const int INDIV_COL_TYPE = 1;
        public const int INDIV_COL_START_TIME_H = 2;
        public const int INDIV_COL_START_TIME_M = 3;
        public const int INDIV_COL_END_TIME_H = 4;
        public const int INDIV_COL_END_TIME_M = 5;
        public const int INDIV_COL_DELETE = 6;

        public const int SEQUENCE_NUMBER_INIT = 1;

        /// <summary>
        /// Container for designer-created components, following the usual Windows Forms pattern for
        /// disposing them together.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label lblOutputTerminalSpec;
        private LineShape lineShape1;
        private ShapeContainer shapeContainer1;
        /// <summary>
        /// Public fields give other code direct access to these inputs. Labels declared private
        /// here are not reachable from outside the class.
        /// </summary>
        public BaseComboBoxNoEdit cmbOutputNumber;
        private Label lblOutputNumber;
        private GroupBox gpOutputTerminal;
        public BaseRadioButton rbTransferOutput;
        public BaseRadioButton rbFunctionNone;
        private Label lblFunctionSelection;
        public BaseTextBox txtTerminalName;
        public BaseRadioButton rbRevolvingLight;
        public BaseRadioButton rbUnlockKeyInput;
        public BaseRadioButton rbPagingAmpControl;
        private Label lblRecoveryMethod;
        public BaseRadioButton rbToiletIndicator;
        private Label lblOptionRelay;
        public BaseRadioButton rbCallRecovery;
        public BaseRadioButton rbLocalRecovery;
        public BaseRadioButton rbContactOutputChange;
        private Label lblOptionSoundEnd;
        private Label lblOptionSoundStart;
        public BaseComboBox cmbOptionSoundStart;
        private Label lblUnlockKeySound;
        private Label lblSoundSetting;
        private Label lblAuthenticationKey;
        private Label lblOutputTime;
        public BaseRadioButton rbOutputTimeUnitSec;
        public BaseTextBox txtOutputTime;
        public BaseRadioButton rbOutputTimeUnitMsec;
        public BaseRadioButton rbOutputTimeZero;
        private Label lblIndividualSchedule;
        private Label lblScheduleSetting;
        public BaseComboBox cmbOptionSoundEnd;
        public BaseComboBox cmbUnlockKeySound;
        public BaseTextBox txtAuthenticationKey;
        private Label lblIndStartTime;
        private Label lblIndEndTime;
        public Label lblIndEndHM;
        public Label lblIndStartHM;
        public BaseComboBoxNoEdit cmbIndEndMinute;
        public BaseComboBoxNoEdit cmbIndEndHour;
        public Label lblIndEndMinute;
        public Label lblIndEndHour;
        public BaseComboBoxNoEdit cmbIndStartMinute;
        public BaseComboBoxNoEdit cmbIndStartHour;
        public Label lblIndStartMinute;
        public Label lblIndStartHour;
        public Label lblNumberOfEntries;
        private Label lblMonitored;
        private Label lblPagingReceive;
        private Label lblPagingSend;
        private Label lblTalk;
        private Label lblCallReceive;
        private Label lblCallSend;
        private Label lblTransOutputTrigger;
        private Label lblMonitoredUrgent;
        public CheckBox chbPagingReceiveUrgent;
        public Label lblPagingReceiveUrgent;
        public CheckBox chbPagingSendUrgent;
        public Label lblPagingSendUrgent;
        public CheckBox chbTalkUrgent;
        public Label lblTalkUrgent;
        public CheckBox chbCallReceiveUrgent;
        public Label lblCallReceiveUrgent;
        public CheckBox chbCallSendUrgent;
        public Label lblCallSendUrgent;
        private Label lblTransOutputUrgent;
        private Label lblMonitoredPriority;
        private Label lblPagingReceivePriority;
        private Label lblPagingSendPriority;
        public CheckBox chbTalkPriority;
        public Label lblTalkPriority;
        public CheckBox chbCallReceivePriority;
        public Label lblCallReceivePriority;
        public CheckBox chbCallSendPriority;
        public Label lblCallSendPriority;
        private Label lblTransOutputPriority;
        public CheckBox chbMonitoredNormal;
        public Label lblMonitoredNormal;
        public CheckBox chbPagingReceiveNormal;
        public Label lblPagingReceiveNormal;
        public CheckBox chbPagingSendNormal;
        public Label lblPagingSendNormal;
        public CheckBox chbTalkNormal;
        public Label lblTalkNormal;
        public CheckBox chbCallReceiveNormal;
        public Label lblCallReceiveNormal;
        public CheckBox chbCallSendNormal;
        public Label lblCallSendNormal;
        public Label lblTransOutputNormal;
        public CheckBox chbLightTalkUrgent;
        public CheckBox chbLightCallSendUrgent;
        public Label lblLightTalkUrgent;
        public Label lblLightCallSendUrgent;
        public CheckBox chbLightTalkPriority;
        public CheckBox chbLightCallSendPriority;
        public Label lblLightTalkPriority;
        public Label lblLightCallSendPriority;
        public CheckBox chbLightTalkNormal;
        public CheckBox chbLightCallSendNormal;
        public Label lblLightTalkNormal;
        public Label lblLightCallSendNormal;
        private Label lblLightTalk;
        private Label lblLightCallSend;
        private Label lblLightUrgent;
        private Label lblRevolvingLightTrigger;
        private Label lblLightPriority;
        private Label lblLightNormal;
        /// <summary>
        /// These panels each group the controls of one settings section.
        /// </summary>
        public Panel plFunctionSelection;
        public Panel plOptionRelayLink;
        public Panel plSoundSetting;
        public Panel plAuthenticationKey;
        public Panel plOutputTime;
        public Panel plIndividualSchedule;
        public BaseRadioButton rbOptionRelayOff;
        public BaseRadioButton rbOptionRelayOn;
        public Panel plTransferOutput;
        public Panel plRecoveryMethod;
        public Panel plRevolvingLight;
        public Label lblOutputTimeRange;
        public Label lblAuthenticationKeyRange;
        private Label lblTerminalNameRange;
        public Label lblOutputTimeItem;
        public Label lblTerminalName;
        public Label lblAuthenticationKeyItem;
        public BaseRadioButton rbCallingOutput;
        public Label lblOutputTimeNotes1;
        public Button btnAdd;
        public Label lblWeeklySchedule;
        public Label lblOptionRelayKey;
        public BaseTextBox txtOptionRelayKey;
        private Label lblOptionRelayKeyRange;
        /// <summary>
        /// Calendar for the individual schedule, shown next to the color legend labels for today,
        /// individual and weekly entries.
        /// </summary>
        public ColorMonthCalendar cldIndividualSchedule;
        public Label lblPagingAmpControl;
        public Label lblOptionRelayNotes;
        public Label lblRevolvingLightNotes;
        public Label lblUnlockKeySoundNotes;
        public Label lblOptionSoundStartNotes;
        public Label lblOptionSoundEndNotes;
        public Label lblAuthenticationKeyNotes1;
        public Label lblWeeklyScheduleNotes;
        public Label lblColorIndividual;
        public Label lblColorTodayNotes;
        public Label lblColorIndividualNotes;
        public Label lblColorWeeklyNotes;
        public Label lblColorWeekly;
        public Label lblColorToday;
        public LinkLabel lblOptionRelayLink;
        public Label lblAddNotes;
        public Label lblScheduleNotes;
        public Label lblOutputTimeItemMark;
        public Label lblScheduleSort;
        public Label lblIndividualListTitle;
        public Label lblOutputTimeNotes3;
        public Label lblOutputTimeNotes2;
        public Label lblAuthenticationKeyNotes2;
        public Label lblOutputTimeNotes4;
        public BaseTextBox txtSifEventNodeNo;
        public Label lblSifEventNodeNo;
        public Label lblSifEventNodeNoRange;
        public Button btnSifEventTermSelect;
        public Label lblSifEventNotes1;
        public Label lblSifEventNotes2;
        public Label lblSifEventNotes3;
        /// <summary>
        /// Both grids are set up in the constructor from the row and column constants above.
        /// </summary>
        public BaseGrid gdWeeklySchedule;
        public BaseGrid gdIndividualSchedule;

        public OutputTerminal()
        {
            // A single try block covers every setup step, so if one step fails, the steps after it
            // are skipped and the control is still created, only partly set up.
            try
            {
                // This must run first because every later step uses controls that it creates.
                InitializeComponent();

                // Label text is set here, before the link is added, because the link length on the
                // next line is read from the label's current text.
                InitializeFontAndLabelText();
                // The link starts at character 0 and spans the full text length, so for a
                // 10-character text, characters 0 to 9 are clickable; the string argument becomes
                // the link's LinkData, which is available in the click event.
                lblOptionRelayLink.Links.Add(0, this.lblOptionRelayLink.Text.Length, "CU_OPTIONRELAY_KEY");
                // The weekly grid and then the individual grid are prepared after fonts and labels
                // are set.
                InitializeWeeklyScheduleGrid();
                InitializeIndivScheduleGrid();
            }
            catch (Exception ex)
            {
                // GetType gives the runtime class name. GetCurrentMethod called inside a
                // constructor returns the name .ctor, so errors raised here are reported under
                // that name.
                SSCommon.MessageError(this.GetType().Name, System.Reflection.MethodInfo.GetCurrentMethod().Name, ex);
            }
        }
    }
}
