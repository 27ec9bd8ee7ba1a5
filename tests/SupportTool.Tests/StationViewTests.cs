/*
 * Exercises the Station View end to end. Each test opens a station screen after reading the
 * station's data from its SQLite table. It then changes controls or grid cells, invokes the main
 * form's save or the selection panel's copy handler, and checks the station tables, the
 * per-station schedule text files or a reopened screen. Open, Rows, All, ByKey, ClickTree,
 * CopyToAll and SoundFile are the shared steps; screen work runs inside Ui.Run, while Rows and the
 * file reads run outside it. The tests share m_Fx's main form and static state such as
 * SSCommon.g_TerminalNumber, g_EditFlag and MainDataList.TerminalList, so most screen tests finish
 * by showing another screen. Tests that build or copy their own system reload
 * ProgramFixture.SystemName in a finally block, so later tests see the shared system again.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Station View: a screen's edits go through the main window's save into the database and come back.</summary>
    [Collection("Program")]
    public class StationViewTests
    {
        /// <summary>
        /// Fixture shared by every test in the "Program" collection; it supplies the main form, the
        /// system paths and the helpers that create, copy and load systems. xUnit runs the tests of
        /// one collection one after another, which the shared static state here depends on.
        /// </summary>
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// xUnit builds a new instance for every test, so EnsureSystem runs before each test body,
        /// including tests that later switch to a system of their own.
        /// </summary>
        public StationViewTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Returns every VALUE stored under one KEYNAME in the station's table, in rowid order.
        /// Keys that hold one row per slot, such as the VER3 destination lists, therefore compare
        /// in the order they were written. A key with no rows gives an empty list, so callers can
        /// use Single() to demand exactly one row.
        /// </summary>
        private static List<string> Rows(string termNo, string key)
        {
            // A fresh connection is opened for each query. Calls made outside Ui.Run therefore
            // read what the screens' saves have already committed.
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                // The table name comes from SSCommon.DBGetTable for the given connection and
                // station number, so station "0001" is read from its own table. Only the key is
                // passed as a parameter; the table name is concatenated into the SQL.
                using (var cmd = new SQLiteCommand("SELECT VALUE FROM " + SSCommon.DBGetTable(c, termNo) + " WHERE KEYNAME = @k ORDER BY rowid", c))
                {
                    cmd.Parameters.AddWithValue("@k", key);
                    var list = new List<string>();
                    // Convert.ToString turns a NULL column (DBNull) into "", so an empty value and
                    // a NULL value look the same to the assertions.
                    using (var r = cmd.ExecuteReader()) while (r.Read()) list.Add(Convert.ToString(r[0]));
                    return list;
                }
            }
            finally { SQLCommon.CloseDataBese(ref c); }
        }

        /// <summary>Opens a station screen as the Station View does: the station's data read from the database first.</summary>
        private T Open<T>(string termNo, Func<T> make) where T : ChildDisplay
        {
            // The global station number is set before anything else because the screen built below
            // and the later save read it rather than taking a parameter.
            SSCommon.g_TerminalNumber = termNo;
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                var data = new TerminalDataList();
                // SettingDataInit prepares the empty list first; IsDBDataAllRead then fills it
                // from this station's table before it becomes MainDataList.TerminalList.
                SSCommon.SettingDataInit(ref data);
                SSCommon.IsDBDataAllRead(c, termNo, ref data, false, null);
                MainDataList.TerminalList = data;
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            // The screen is constructed only after TerminalList holds the station's data, so its
            // constructor and first display see that station and not the one opened before.
            T scr = make();
            m_Fx.MainForm.SwitchShowChildForm(scr, SSConst.MainPanel.NotList);
            // Set after the screen is shown. Control changes made later by a test are expected to
            // count as edits, as the first test checks through g_EditFlag before saving.
            SSCommon.g_ControlUpdateValue = true;
            return scr;
        }

        /// <summary>
        /// Walks the control tree depth first. Each control is yielded before its own children, so
        /// nested panels' controls are found as well as direct children.
        /// </summary>
        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        /// <summary>
        /// Matches on the runtime KeyName property read by reflection, so any TC type can be
        /// searched. First throws when no control carries the key. Every TC found must expose a
        /// public KeyName, because GetProperty otherwise returns null.
        /// </summary>
        private static TC ByKey<TC>(Control scr, string key) where TC : Control =>
            All(scr).OfType<TC>().First(x => Convert.ToString(x.GetType().GetProperty("KeyName").GetValue(x, null)) == key);

        /// <summary>
        /// Edits on two different screens of station 0001 are saved one after the other. The rows
        /// are then checked in the database, and both screens are reopened to show the saved
        /// values.
        /// </summary>
        [Fact]
        public void TransferAndCallEditsAreSavedAndShownAgain()
        {
            Ui.Run(() =>
            {
                var ts = Open("0001", () => new TransferScheduleSetting("TS"));
                ByKey<BaseTextBox>(ts, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01").Text = "0002";
                ByKey<BaseTextBox>(ts, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02").Text = "0003";
                // Both radio buttons of a pair share one KeyName, so the button is picked by
                // KeyName together with its control Name.
                All(ts).OfType<BaseRadioButton>().First(r => r.KeyName == "TS_ABSENCE_TRANSFER" && r.Name == "rbTransAbsenceUse").Checked = true;
                All(ts).OfType<BaseRadioButton>().First(r => r.KeyName == "TS_DELAY_TRANSFER" && r.Name == "rbTransDelayNotUse").Checked = true;
                ByKey<BaseTextBox>(ts, "TS_DELAY_TIME").Text = "15";
                // The flag must already be set by the typed edits; the save below depends on the
                // screen being marked as edited.
                Assert.True(SSCommon.g_EditFlag);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");

                var ca = Open("0001", () => new Displays.CallSetting("CA"));
                var cmb = ByKey<BaseComboBox>(ca, "CA_RING_COUNT");
                // Cleared after the first save so that the assertion two lines down proves the
                // combo change alone set the flag again.
                SSCommon.g_EditFlag = false;
                cmb.SelectedIndex = 3;
                Assert.True(SSCommon.g_EditFlag);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // Only two rows exist for the destination key: slot 03 was left empty and is expected
            // to produce no row. Rows keeps them in written order, slot 01 first.
            Assert.Equal(new[] { "Tbl0002", "Tbl0003" }, Rows("0001", "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3"));
            // The "use" button of the absence-transfer pair is stored as "1".
            Assert.Equal(new[] { "1" }, Rows("0001", "TS_ABSENCE_TRANSFER"));
            Assert.Equal(new[] { "15" }, Rows("0001", "TS_DELAY_TIME"));
            // The combo's SelectedIndex of 3 is stored as the text "3".
            Assert.Equal(new[] { "3" }, Rows("0001", "CA_RING_COUNT"));

            // A second Ui.Run rebuilds both screens from the database. Values seen here come from
            // the save and not from the controls edited above.
            Ui.Run(() =>
            {
                var ts = Open("0001", () => new TransferScheduleSetting("TS"));
                Assert.Equal("0002", ByKey<BaseTextBox>(ts, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_01").Text);
                Assert.Equal("0003", ByKey<BaseTextBox>(ts, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_02").Text);
                // The empty slot reads back as "", matching the missing third row.
                Assert.Equal("", ByKey<BaseTextBox>(ts, "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3_03").Text);
                Assert.True(All(ts).OfType<BaseRadioButton>().First(r => r.Name == "rbTransAbsenceUse").Checked);
                var ca = Open("0001", () => new Displays.CallSetting("CA"));
                Assert.Equal(3, ByKey<BaseComboBox>(ca, "CA_RING_COUNT").SelectedIndex);
                // Replaces the station screen in the main panel, so the next test does not start
                // with this test's screen still open.
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
        }

        /// <summary>On the UI thread: a click on the tree node of <paramref name="key"/>, which in Station View re-reads the station.</summary>
        private void ClickTree(string key)
        {
            // SysConfTreeMenu is read from the main form through Priv.Get by its field name, and
            // the click handler is then invoked by name with a synthetic event.
            var tree = Priv.Get<TreeView>(m_Fx.MainForm, "SysConfTreeMenu");
            // Find with searchAllChildren true looks at every level of the tree. The first node
            // whose key matches is used, and indexing throws when none matches.
            var node = tree.Nodes.Find(key, true)[0];
            // A left click with a count of 1 at point (0,0) is passed to the handler; only the
            // node in these arguments identifies the item.
            Priv.Call(m_Fx.MainForm, "SysConfTreeMenu_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
        }

        /// <summary>
        /// Schedule slots written straight to station 0003's schedule file must appear in the call
        /// screen's weekly grid, and must survive a tree-click re-read.
        /// </summary>
        [Fact]
        public void CallSchedulesOfTheScheduleFileAreShownOnTheCallButtonScreen()
        {
            // The List View keeps an IX-DV's call and option input slots in SCHED_GROUP.txt only.
            var file = new TerminalDataList();
            // SettingDataInit gives the list its empty schedule collections, which the Add calls
            // below rely on.
            SSCommon.SettingDataInit(ref file);
            // Slot 1 of the call schedule at day index 0; grid cell (2,1) is expected to show
            // "08", the hour of this slot's 08:30 start.
            file.CallWeeklySched[0].Add(1, "08:30&&&17:00&&&02&&&1");
            file.ContactInputWeeklySched[1][0].Add(1, "09:30&&&17:00&&&03&&&1");
            // Only the schedule file is written; nothing is stored in the database for these
            // slots.
            SSCommon.WriteScheduleDataCallSend("0003", file);
            Ui.Run(() =>
            {
                m_Fx.MenuEdit("EDIT_TERMINAL");
                var ca = Open("0003", () => new Displays.CallSetting("CA"));
                Assert.Equal("08", Convert.ToString(ca.m_CallConf.gdWeeklySchedule.GetData(2, 1)));
                // A tree click re-reads the station while the screen stays: the other inputs' slots are still there.
                ClickTree("CA_CALLBTN_FUNC");
                // Assert.Same shows the tree click reused the open screen instance instead of
                // building a new one.
                Assert.Same(ca, m_Fx.MainForm.MdiChildren[0]);
                ca.m_CallConf.cmbInputNumber.SelectedIndex = 1; // Option Input 1
                // Setting SelectedIndex in code does not raise WinForms' SelectionChangeCommitted,
                // so the handler is invoked by name to make the grid reload for the chosen input.
                Priv.Call(ca, "CallConf_cmbInputNumber_SelectionChangeCommitted");
                // Expects the other input's 09:30 slot to still be there after the re-read, shown
                // as hour "09".
                Assert.Equal("09", Convert.ToString(ca.m_CallConf.gdWeeklySchedule.GetData(2, 1)));
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
        }

        /// <summary>
        /// Chime and recording slots written only to station 0003's schedule files must show in the
        /// function screen's grids. A save must keep the recording slot in its file and keep the
        /// chime calendar's Sunday mark.
        /// </summary>
        [Fact]
        public void ChimeAndRecordingSchedulesOfTheScheduleFilesAreShownOnTheFunctionScreen()
        {
            // The List View keeps an IX-DV's chime and recording slots in SCHED_CHIME.txt and SCHED_REC.txt only.
            var file = new TerminalDataList();
            SSCommon.SettingDataInit(ref file);
            file.ChimeWeeklySched[0].Add(1, "08:30&&&2&&&");
            file.RecordingWeeklySched[0].Add(1, "10:00&&&12:00");
            SSCommon.WriteScheduleDataChime("0003", file);
            SSCommon.WriteScheduleDataRecording("0003", file);
            Ui.Run(() =>
            {
                var fu = Open("0003", () => new FunctionSetting("FU"));
                Assert.Equal("08", Convert.ToString(fu.m_Chime.gdWeeklySchedule.GetData(2, 1)));
                // m_Recording is not reached directly like m_Chime; it is read through Priv.Get by
                // field name.
                Assert.Equal("10", Convert.ToString(Priv.Get<RecordingSetting>(fu, "m_Recording").gdWeeklySchedule.GetData(2, 1)));
                // The calendar drawn again after a save still marks the chime's Sunday.
                SSCommon.g_EditFlag = true;
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                Assert.Contains(DayOfWeek.Sunday, fu.m_Chime.cldIndividualSchedule.m_WeekList);
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            Assert.Contains("FU_REC_WEEKLY_SCHED_SUN=\"1&&&10:00&&&12:00\"", System.IO.File.ReadAllText(m_Fx.SystemPath + "\\Setting\\0003\\SCHED_REC.txt"));
        }

        /// <summary>
        /// Relay output slots written only to station 0003's output schedule file must show in the
        /// screen's grid, and must survive a tree-click re-read.
        /// </summary>
        [Fact]
        public void OutputSchedulesOfTheScheduleFileAreShownOnTheInputOutputScreen()
        {
            // The List View keeps an IX-DV's relay output slots in SCHED_OUTPUT.txt only.
            var file = new TerminalDataList();
            SSCommon.SettingDataInit(ref file);
            file.ContactOutputWeeklySched[1][0].Add(1, "09:30&&&17:00");
            file.ContactOutputWeeklySched[2][0].Add(1, "07:15&&&16:00");
            SSCommon.WriteScheduleDataContactOutput("0003", file);
            Ui.Run(() =>
            {
                m_Fx.MenuEdit("EDIT_TERMINAL");
                var cu = Open("0003", () => new TerminalUtilSetting("CU"));
                Assert.Equal("09", Convert.ToString(cu.m_Output.gdWeeklySchedule.GetData(2, 1)));
                // A tree click re-reads the station while the screen stays: output 2's slot is still there.
                ClickTree("CU_CONTACT_OUTPUT_1_NAME");
                Assert.Same(cu, m_Fx.MainForm.MdiChildren[0]);
                cu.m_Output.cmbOutputNumber.SelectedIndex = 1; // Output 2
                // Called by name for the same reason as the call screen's input handler: a
                // SelectedIndex set in code raises no SelectionChangeCommitted.
                Priv.Call(cu, "Output_cmbOutputNumber_SelectionChangeCommitted");
                Assert.Equal("07", Convert.ToString(cu.m_Output.gdWeeklySchedule.GetData(2, 1)));
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
        }

        /// <summary>
        /// Station 0002's schedule-transfer call flag starts as "off" on the screen. Saves made
        /// through two different paths must keep it off and keep "2" in the transfer schedule file.
        /// </summary>
        [Fact]
        public void ScheduledTransferCallReportOfANewIxStationIsReadAndKeptInItsScheduleFile()
        {
            // The New System wizard writes the flag "2" (off) into SCHED_TRANSFER_DATA.txt, where the List View keeps it.
            Func<bool> off = () => Priv.Get<TransScheduleCall>(Open("0002", () => new TransferScheduleSetting("TS")), "m_Sche").rbOff.Checked;
            Ui.Run(() =>
            {
                Assert.True(off());
                // MdiChildren[0] is the screen opened inside off() just above, since that screen
                // is not returned to the test.
                ByKey<BaseTextBox>(m_Fx.MainForm.MdiChildren[0], "TS_DELAY_TIME").Text = "20";
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                Assert.True(off());
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            // Only the delay time edited in the first run is checked in the database; the flag is
            // checked in the file at the end.
            Assert.Equal(new[] { "20" }, Rows("0002", "TS_DELAY_TIME"));

            // Edit > Station View and then a tree click re-read the station while the transfer screen stays: its save keeps the flag.
            Ui.Run(() =>
            {
                m_Fx.MenuEdit("EDIT_TERMINAL");
                var ts = Open("0002", () => new TransferScheduleSetting("TS"));
                // The click on the absence-transfer node re-reads the station while the same
                // screen stays open, as the Same assertion below confirms.
                ClickTree("TS_ABSENCE_TRANSFER");
                Assert.Same(ts, m_Fx.MainForm.MdiChildren[0]);
                ByKey<BaseTextBox>(ts, "TS_DELAY_TIME").Text = "25";
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            // Both saves must leave the flag written by the wizard in place.
            Assert.Contains("TS_CALL_REPORT_TRANSFER=\"2\"", System.IO.File.ReadAllText(m_Fx.SystemPath + "\\Setting\\0002\\SCHED_TRANSFER_DATA.txt"));
        }
        /// <summary>
        /// Radio groups on the function screen start at their "none", "off" and "not used" choices.
        /// New choices must be saved as the values checked below and shown again on reopen.
        /// </summary>
        [Fact]
        public void FunctionScreenRadioGroupsShowAndSaveTheirOwnChoice()
        {
            Ui.Run(() =>
            {
                var fu = Open("0003", () => new FunctionSetting("FU"));
                var mail = Priv.Get<Mail>(fu, "m_Mail");
                var sif = Priv.Get<SIF>(fu, "m_SIF");
                // All four defaults are checked in one assertion, so a failure does not say which
                // group was wrong.
                Assert.True(mail.rbSMTPNone.Checked && mail.rbOff.Checked && sif.rbNotUseSif.Checked && sif.rbNotUseSipUriFormat.Checked);
                mail.rbStartTLS.Checked = true;
                mail.rbOn.Checked = true;
                sif.rbUseSif.Checked = true;
                sif.rbSendIntervalUnitSec.Checked = true;
                sif.txtSendIntervalTime.Text = "30";
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                // Seconds are stored as 10000 + the interval; reopened, the screen shows the unit and the interval again.
                sif = Priv.Get<SIF>(Open("0003", () => new FunctionSetting("FU")), "m_SIF");
                Assert.True(sif.rbSendIntervalUnitSec.Checked);
                Assert.Equal("30", sif.txtSendIntervalTime.Text);
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            // The StartTLS choice is stored as "3".
            Assert.Equal(new[] { "3" }, Rows("0003", "FU_SMTP_CRYPT_METHOD"));
            Assert.Equal(new[] { "1" }, Rows("0003", "FU_EMAIL_FILE_ATTACH"));
            Assert.Equal(new[] { "1" }, Rows("0003", "FU_USE_SIF"));
            // The SIP URI group was not touched, so it keeps its "not used" value, stored as "2".
            Assert.Equal(new[] { "2" }, Rows("0003", "FU_USE_SIP_URI"));
        }

        /// <summary>On the UI thread: Station View's Copy of item <paramref name="itemKey"/> (of group <paramref name="group"/>) from station <paramref name="no"/> to All Stations.</summary>
        private void CopyToAll(string group, string no, string itemKey)
        {
            // Copies one item by driving the selection panel the way a user would. The group key
            // is set first, the panel is cleared for the source station, and then the item and the
            // All Stations button are picked.
            SelectTerPanel panel = m_Fx.MainForm.m_SelTerPanel;
            SSCommon.g_NodeKey = group;
            panel.ClearTerminalPanel(no);
            // The combo is matched by the tree node's display text and not by the key, so itemKey
            // must exist in MainDataList.TreeMenuNodes.
            Priv.Get<ComboBox>(panel, "cmbCopyItem").SelectedItem = MainDataList.TreeMenuNodes[itemKey].NodeText;
            Priv.Get<RadioButton>(panel, "rbAll").Checked = true;
            // Reading Control.Handle creates the panel's window handle if it does not exist yet.
            // The value itself is not used.
            var h = panel.Handle;
            Priv.Call(panel, "btnCopy_Click");
        }

        /// <summary>
        /// A value saved on station 0001 and copied to All Stations must reach both other stations
        /// and show on a reopened screen of 0003.
        /// </summary>
        [Fact]
        public void CopiedItemReachesTheOtherStationsOfAModelThatHasIt()
        {
            // The copy takes the keys whose shipped COPYKIND has the station's model bit (InputItemStyle.XML).
            Ui.Run(() =>
            {
                var ca = Open("0001", () => new Displays.CallSetting("CA"));
                All(ca).OfType<BaseRadioButton>().First(r => r.KeyName == "CA_AUTO_ANSWER" && r.Name == "rbOn").Checked = true;
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");

                // The copy starts from the value just saved for 0001, so it must run after the
                // save.
                CopyToAll("CA", "0001", "CA_AUTO_ANSWER");

                var other = Open("0003", () => new Displays.CallSetting("CA"));
                Assert.True(All(other).OfType<BaseRadioButton>().First(r => r.KeyName == "CA_AUTO_ANSWER" && r.Name == "rbOn").Checked);
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            // The copy's completion message is expected among Ui.Boxes; the row checks below then
            // read the database directly.
            Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
            Assert.Equal(new[] { "1" }, Rows("0002", "CA_AUTO_ANSWER"));
            Assert.Equal(new[] { "1" }, Rows("0003", "CA_AUTO_ANSWER"));
        }

        /// <summary>
        /// In a new system of two IX-MV7 stations, the paging setup of option input 1 is copied
        /// from 0001 to all stations. Station 0002 must then hold the same group value.
        /// </summary>
        [Fact]
        public void OptionInputPagingCopyReachesAnotherStationOfTheSameModel()
        {
            m_Fx.CreateSystem("PaInCopy", "txtIxmv7", "2");
            try
            {
                Ui.Run(() =>
                {
                    // Both stations first set input 1's usage to Paging and save it, so the input
                    // counts as a paging input on each station before the copy.
                    foreach (var no in new[] { "0001", "0002" }) // Option Input 1 used as Paging input
                    {
                        Priv.Get<InputTerminal>(m_Fx.OpenStationScreen(no, "CU_CONTACT_INPUT_1_NAME"), "m_Input").rbPaging.Checked = true;
                        Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    }
                    var org = Priv.Get<PageOriginationSetting>(m_Fx.OpenStationScreen("0001", "PA_CONTACT_INPUT1_DST_TARGET"), "m_OriginationSetting");
                    org.rbAll.Checked = true;
                    org.rbPriorityUrgent.Checked = true;
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    // The copy runs after 0001's paging choices were saved, so it carries the
                    // saved value.
                    CopyToAll("PA", "0001", "PA_CONTACT_INPUT1_DST_TARGET");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                Assert.Equal(new[] { "1&&&&&&3&&&&&&&&&" }, Rows("0001", "PA_CONTACT_INPUT1_DST_GRUP"));
                // Compares the whole stored string of both stations rather than decoding its
                // fields.
                Assert.Equal(Rows("0001", "PA_CONTACT_INPUT1_DST_GRUP"), Rows("0002", "PA_CONTACT_INPUT1_DST_GRUP"));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// A speed-dial copy from an IX-MV7 to all stations must leave the IX-MV's two speed-dial
        /// keys exactly as they were.
        /// </summary>
        [Fact]
        public void SpeedDialCopyFromAnIxMv7LeavesTheIxMvButtonsAsTheyWere()
        {
            m_Fx.CreateSystem("DialCopy", "txtIxmv7", "1", "txtIxmv", "1");
            try
            {
                string mv7 = ProgramFixture.NumberOf("IX-MV7"), mv = ProgramFixture.NumberOf("IX-MV");
                var keys = new[] { "DS_SPEEDDIAL_BTN_1", "DS_SPEEDDIAL_BTN_1_VER3" };
                // The IX-MV's rows for both keys are captured in key order before the copy, for an
                // exact comparison afterwards.
                var before = keys.SelectMany(k => Rows(mv, k)).ToList();
                // Button 1 All Message Paging (6) Tone 5, Normal, 1 play, as the IX-MV7's Station View stores it
                Assert.Equal(2, ProgramFixture.WithDb(c => ProgramFixture.Store(c, mv7, keys[0], "6&&&&&&&&&",
                    keys[1], "&&&6&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&5&&&&&&0&&&1&&&&&&&&&&&&&&&&&&2")));
                // Only the copy runs on the screen; the IX-MV7's values were stored straight into
                // its table just above.
                Ui.Run(() => CopyToAll("DS", mv7, "DS_SPEEDDIAL_BTN_1_MODE"));
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                Assert.Equal(before, keys.SelectMany(k => Rows(mv, k)));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// On the IX-DV's video panel, choosing H.264/AVC must enable the bit-rate combo and
        /// disable the image-quality combo.
        /// </summary>
        [Fact]
        public void IxDvVideoWithH264ChosenOpensBitRateAndGreysImageQuality()
        {
            // Both flags start at the opposite of what is expected, so the assertions fail if the
            // body never reaches its reads.
            bool bitRate = false, quality = true;
            Ui.Run(() =>
            {
                var image = Priv.Get<ImageWithCamera>(m_Fx.OpenStationScreen("0003", "NE_VIDEO_1_ENCODER"), "m_Image"); // the IX-DV's Video panel
                image.cmbOnvifCodingMethod.SelectedItem = "H.264/AVC";
                bitRate = image.cmbOnvifBitRate.Enabled;
                quality = image.cmbOnvifImageQuality.Enabled;
                // Leaves Station View for the list view, so the next test does not start on this
                // station's screen.
                m_Fx.MenuEdit("EDIT_LIST");
            });
            Assert.True(bitRate);
            Assert.False(quality);
        }

        /// <summary>
        /// Tone 18 chosen on an IX-DV and copied to all stations must be stored with the same code
        /// on the IX-MV7.
        /// </summary>
        [Fact]
        public void VolumeAndToneCopyOfTone18FromAnIxDvReachesAnIxMv7()
        {
            m_Fx.CreateSystem("ToneCopy", "txtIxmv7", "1", "txtIxdv", "1");
            try
            {
                string dv = ProgramFixture.NumberOf("IX-DV");
                Ui.Run(() =>
                {
                    Priv.Get<SoundControl>(m_Fx.OpenStationScreen(dv, "DS_SND_SOUND_VOLUME"), "m_Sound").cmbAutoReceiveTone.SelectedItem = "Tone 18";
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    CopyToAll("DS", dv, "DS_SND_SOUND_VOLUME");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // Single() also requires exactly one row per station. The value is checked on the
                // source as well as the target.
                Assert.Equal(new[] { "22&&&", "22&&&" }, new[] { dv, ProgramFixture.NumberOf("IX-MV7") }.Select(n => Rows(n, "DS_AUTO_RECEIVE_TONE_KIND").Single())); // Tone 18's code
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Copying option input paging from 0001 must carry the input-2 group value whole only to a
        /// station whose input 2 is also Message Paging.
        /// </summary>
        [Fact]
        public void OptionInputPagingCopyCarriesRingingCountAndSoundOnlyBetweenMessagePagingInputs()
        {
            m_Fx.CreateSystem("PaMsgCopy", "txtIxmv7", "3");
            try
            {
                // Input 2: 0001 and 0002 Message Paging (5), 0003 Input Paging (6); 0001 to All Stations, Normal, Tone 5, 3 times
                ProgramFixture.WithDb(c => new[] { "0001", "0002", "0003" }.Sum(no => ProgramFixture.Store(c, no, "CU_CONTACT_INPUT_2_USAGE_VER3", no == "0003" ? "6" : "5")));
                // The source value for input 2 is stored directly, without going through the
                // screen.
                ProgramFixture.WithDb(c => ProgramFixture.Store(c, "0001", "PA_CONTACT_INPUT2_DST_GRUP", "1&&&&&&1&&&5&&&&&&3"));
                Ui.Run(() =>
                {
                    // The screen is opened for its side effects before the copy; the returned
                    // screen is not used.
                    m_Fx.OpenStationScreen("0001", "PA_CONTACT_INPUT1_DST_TARGET");
                    CopyToAll("PA", "0001", "PA_CONTACT_INPUT1_DST_TARGET");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // Station 0002 (Message Paging) gets the full value. Station 0003 (Input Paging)
                // gets the same string with the fields that held 5 and 3 left empty.
                Assert.Equal(new[] { "1&&&&&&1&&&5&&&&&&3", "1&&&&&&1&&&&&&&&&" }, new[] { "0002", "0003" }.Select(n => Rows(n, "PA_CONTACT_INPUT2_DST_GRUP").Single()));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Copying the paging maximum from an IX-MV must set both the FU and PA paging maxima of
        /// the IX-MV7 to 300.
        /// </summary>
        [Fact]
        public void CallAndPagingFunctionsCopyFromAnIxMvLeavesTheIxMv7PagingMaximaEqual()
        {
            m_Fx.CreateSystem("PaMaxCopy", "txtIxmv", "1", "txtIxmv7", "1");
            try
            {
                string mv = ProgramFixture.NumberOf("IX-MV"), mv7 = ProgramFixture.NumberOf("IX-MV7");
                ProgramFixture.WithDb(c => ProgramFixture.Store(c, mv, "FU_PAGING_MAX", "300", "PA_PAGING_MAX", "300")); // as its Station View saves a Paging maximum of 300
                Ui.Run(() =>
                {
                    m_Fx.OpenStationScreen(mv, "FU_PAGING_MAX");
                    CopyToAll("FU", mv, "FU_PAGING_MAX");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // Both keys are read from the IX-MV7 and must hold exactly one row each.
                Assert.Equal(new[] { "300", "300" }, new[] { "FU_PAGING_MAX", "PA_PAGING_MAX" }.Select(k => Rows(mv7, k).Single()));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// The IXW-MA's SIP panel must disable the call health check timer, while the IX-MV7's
        /// panel enables it. The IX-MV7's Off choice must then be saved.
        /// </summary>
        [Fact]
        public void IxwMaSipGreysTheCallHealthCheckTimerAndAnIxMv7AfterItSavesItsChange()
        {
            m_Fx.CreateSystem("WmaSip", "txtIxwma", "1", "txtIxmv7", "1");
            try
            {
                string mv7 = ProgramFixture.NumberOf("IX-MV7");
                // Each flag starts at the opposite of its expected value, so an unreached read
                // fails the test.
                bool wma = true, open = false;
                Ui.Run(() =>
                {
                    wma = Priv.Get<SIP>(m_Fx.OpenStationScreen(ProgramFixture.NumberOf("IXW-MA"), "NE_SIP_SIGNALING_PORT"), "m_Sip").cmbCallHealthCheckTimer.Enabled;
                    var ne = m_Fx.OpenStationScreen(mv7, "NE_SIP_SIGNALING_PORT");
                    var ip = Priv.Get<IpAddressSetting>(ne, "m_IpAddress");
                    // All four address fields are filled before the save; the save is then
                    // expected to end with only the update-complete message in Ui.Boxes.
                    ip.txtIpAddress41.Text = "192"; ip.txtIpAddress42.Text = "168"; ip.txtIpAddress43.Text = "0"; ip.txtIpAddress44.Text = "12";
                    var cmb = Priv.Get<SIP>(ne, "m_Sip").cmbCallHealthCheckTimer;
                    open = cmb.Enabled;
                    cmb.SelectedValue = "-1"; // Off
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.False(wma);
                Assert.True(open);
                // Expects exactly one message, so any warning raised by the save fails the test.
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                Assert.Equal(new[] { "-1" }, Rows(mv7, "NE_SIP_HEALTCH_CHECK_TIMER"));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// After NTP Enable has been saved, switching the reopened screen to Disable must count as
        /// an edit and be saved as "2".
        /// </summary>
        [Fact]
        public void NtpDisableAfterASavedEnableIsSaved()
        {
            Ui.Run(() =>
            {
                var ne = Open("0002", () => new NetworkSetting());
                var ip = Priv.Get<IpAddressSetting>(ne, "m_IpAddress");
                // The address fields are filled as in the SIP test before the first save.
                ip.txtIpAddress41.Text = "192"; ip.txtIpAddress42.Text = "168"; ip.txtIpAddress43.Text = "0"; ip.txtIpAddress44.Text = "12";
                Priv.Get<NTP>(ne, "m_Ntp").rbNtpServerUseYes.Checked = true;
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                // Checked inside Ui.Run, because the second half depends on Enable being saved
                // first.
                Assert.Equal(new[] { "1" }, Rows("0002", "NE_NTP_USE_FLAG"));
                // Reopened, Disable differs from the saved Enable, so it is an edit and is saved.
                SSCommon.g_EditFlag = false;
                Priv.Get<NTP>(Open("0002", () => new NetworkSetting()), "m_Ntp").rbNtpServerUseNo.Checked = true;
                Assert.True(SSCommon.g_EditFlag);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
            });
            Assert.Equal(new[] { "2" }, Rows("0002", "NE_NTP_USE_FLAG"));
        }

        /// <summary>
        /// A Sunday slot entered cell by cell in the transfer grid must be saved into the copied
        /// system's transfer schedule file.
        /// </summary>
        [Fact]
        public void SundayFirstRowTransferSlotEnteredInTheGridEditorIsSaved()
        {
            // CopySystem and LoadSystem run before try, and the finally block restores the shared
            // system.
            m_Fx.CopySystem("Sun01"); // the slot stays out of the shared system
            m_Fx.LoadSystem("Sun01");
            try
            {
                Ui.Run(() =>
                {
                    var grid = Open("0001", () => new TransferScheduleSetting("TS")).m_Sche.gdWeeklySchedule;
                    // Row 3 is slot 01; Sunday's block starts at column 1: destination 1 in column 2, the times in 14 to 17.
                    foreach (var cv in new[] { (2, "0002"), (14, "08"), (15, "30"), (16, "17"), (17, "00") })
                        ProgramFixture.EditCell(grid, 3, cv.Item1, cv.Item2);
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                // Traced: destination "0002" in column 2 becomes Tbl0002, and hours and minutes
                // from columns 14 to 17 join as 08:30 and 17:00. The leading 1 is the slot number.
                Assert.Contains("TS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&08:30&&&17:00&&&Tbl0002&&&", System.IO.File.ReadAllText(m_Fx.DataPath + "\\SystemData\\Sun01\\Setting\\0001\\SCHED_TRANSFER_DATA.txt"));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// A new IX-DA's save of only the option input polarity must keep relay output 1 set to
        /// door release.
        /// </summary>
        [Fact]
        public void OptionInputSaveOfANewIxDaKeepsItsRelayOutputDoorRelease()
        {
            m_Fx.CreateSystem("IxDaOut", "txtIxda", "1"); // the wizard sets relay output 1 to door release
            try
            {
                // The system holds one station, so Single() both takes its number and checks that
                // count.
                string no = MainDataList.TerminalBaseList.Keys.Single();
                Ui.Run(() =>
                {
                    var cu = Open(no, () => new TerminalUtilSetting("CU"));
                    // The wizard's door-release setting must already show before anything is
                    // changed.
                    Assert.True(cu.m_Output.rbUnlockKeyInput.Checked);
                    Priv.Get<InputTerminal>(cu, "m_Input").rbBreak.Checked = true; // only the input polarity
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                // The Break polarity is stored as "2".
                Assert.Equal(new[] { "2" }, Rows(no, "CU_CONTACT_INPUT_1_PORARITY"));
                Assert.Equal(new[] { "1" }, Rows(no, "CU_CONTACT_OUTPUT_1_USAGE"));
                // The value's fields are separated by "&&&". For example, "x&&&1&&&y" splits into
                // [x, 1, y], and field 1 must be "1".
                Assert.Equal("1", Rows(no, "FU_CONTACT_OUTPUT_1").Single().Split(new[] { "&&&" }, StringSplitOptions.None)[1]);
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Copying option input settings from an IX-MV7 must leave the IX-DA's detection time at
        /// 200.
        /// </summary>
        [Fact]
        public void OptionInputCopyFromAnIxMv7LeavesTheIxDaDetectionTime()
        {
            m_Fx.CreateSystem("Mv7DaIn", "txtIxmv7", "1", "txtIxda", "1");
            try
            {
                Ui.Run(() =>
                {
                    // The screen is opened only so the copy starts from the IX-MV7 as the current
                    // station.
                    Open(ProgramFixture.NumberOf("IX-MV7"), () => new TerminalUtilSetting("CU")); // its detection time is 0 sec
                    CopyToAll("CU", ProgramFixture.NumberOf("IX-MV7"), "CU_CONTACT_INPUT_1_NAME");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // One row holding "200" must remain on the IX-DA.
                Assert.Equal(new[] { "200" }, Rows(ProgramFixture.NumberOf("IX-DA"), "CU_CONTACT_INPUT_1_DECISION_TIME"));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Copying camera settings from an IX-MV7 must leave the IX-DA's brightness, hue and stored
        /// white-LED value unchanged.
        /// </summary>
        [Fact]
        public void CameraCopyFromAnIxMv7LeavesTheIxDaCameraValues()
        {
            m_Fx.CreateSystem("Mv7DaCam", "txtIxmv7", "1", "txtIxda", "1");
            try
            {
                string da = ProgramFixture.NumberOf("IX-DA");
                ProgramFixture.WithDb(c => ProgramFixture.Store(c, da, "DS_WLED_CTRL_CALLING", "1")); // White LED On, as its Camera panel saves it
                Ui.Run(() => CopyToAll("DS", ProgramFixture.NumberOf("IX-MV7"), "DS_BACKLIGHT_COMPENSATION")); // the IX-MV7's panel greys them
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                Assert.Equal(new[] { "5", "5", "1" }, new[] { "DS_BRIHTNESS_SETTING", "DS_HUE_SETTING", "DS_WLED_CTRL_CALLING" }.Select(k => Rows(da, k).Single()));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Copying station information to all stations must not overwrite any station's own number
        /// or model.
        /// </summary>
        [Fact]
        public void StationInformationCopyToAllStationsLeavesEachItsOwnNumberAndModel()
        {
            m_Fx.CreateSystem("InfoCopy", "txtIxmv7", "2", "txtIxda", "1");
            try
            {
                string da = ProgramFixture.NumberOf("IX-DA");
                // The copy's source is station 0001.
                Ui.Run(() => CopyToAll("BI", "0001", "BI_NODE_NO"));
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // The system is reloaded so the checks read what was stored and not the copy's
                // in-memory result.
                m_Fx.LoadSystem("InfoCopy"); // reopened, as after a restart
                // Each station's BI_NODE_NO must still equal its own key, in the key order 0001,
                // 0002 and then the IX-DA.
                Assert.Equal(new[] { "0001", "0002", da }, MainDataList.TerminalBaseList.Keys.Select(k => SSCommon.TBDataListRead(MainDataList.TerminalBaseList[k], "BI_NODE_NO")));
                Assert.Equal("IX-DA", MainDataList.DeviceTypes[MainDataList.TerminalBaseList[da].TerminalData["BI_DEVICE_TYPE"]].KeyName);
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Saturday transfer times typed into an IX-MV's single-slot grid must be saved as one row
        /// and read back into the same cells after a reload.
        /// </summary>
        [Fact]
        public void TransferSaveOfAnIxMvKeepsItsSaturdayTimes()
        {
            m_Fx.CreateSystem("IxMvTs", "txtIxmv", "1");
            try
            {
                string no = MainDataList.TerminalBaseList.Keys.Single();
                Ui.Run(() =>
                {
                    var grid = Open(no, () => new TransferScheduleSetting("TS")).m_Sche.gdWeeklySchedule;
                    // The IX grid has one slot in row 2; Saturday's times are its last four columns.
                    foreach (var cv in new[] { (27, "08"), (28, "30"), (29, "17"), (30, "45") })
                        ProgramFixture.EditCell(grid, 2, cv.Item1, cv.Item2);
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                // Traced: cells 08, 30, 17 and 45 are stored as "08:30&&&17:45" under the _SAT
                // key.
                Assert.Equal(new[] { "08:30&&&17:45" }, Rows(no, "TS_WEEKLY_SCHED_TRANSFER_SAT"));
                m_Fx.LoadSystem("IxMvTs"); // reopened, as after a restart: the screen reads the times back
                Ui.Run(() =>
                {
                    var grid = Open(no, () => new TransferScheduleSetting("TS")).m_Sche.gdWeeklySchedule;
                    // Each of the four cells must show its part again after the reload.
                    Assert.Equal(new[] { "08", "30", "17", "45" }, new[] { 27, 28, 29, 30 }.Select(c => Convert.ToString(grid.GetData(2, c))));
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Picking Tone 5 in the call-tone grid cell for station 0002 must be saved in 0001's ring
        /// tone rows.
        /// </summary>
        [Fact]
        public void IncomingCallToneCellOfAnIxMv7OpensItsEditorAndThePickIsSaved()
        {
            m_Fx.CopySystem("CaTone"); // the pick stays out of the shared system
            m_Fx.LoadSystem("CaTone");
            try
            {
                Ui.Run(() =>
                {
                    var scr = Open("0001", () => new Displays.CallSetting("CA"));
                    // Row 1 is station 0002; column 1 its normal call tone (BaseGrid gives the column the title colour).
                    ProgramFixture.EditCell(Priv.Get<CallArrivalSound>(scr, "m_CallAri").ButtonSoundListGrid, 1, 1, "Tone 5");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
                // Single with a predicate requires exactly one row for Tbl0002. Its second field
                // must be 5.
                Assert.StartsWith("Tbl0002&&&5&&&", Rows("0001", "CA_RING_TONE_KIND").Single(v => v.StartsWith("Tbl0002&&&")));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Even when station 0001's address book lists 0001 itself, the incoming call grid must
        /// show only the other stations.
        /// </summary>
        [Fact]
        public void IncomingCallGridOfAnIxMv7WhoseAddressBookListsItselfShowsTheOthers()
        {
            m_Fx.CreateSystem("OwnBook", "txtIxmv7", "2", "txtIxdv", "1");
            // The database file name is "NewIXSystem" followed by the system name, under
            // DataPath\SystemData. The row is written before LoadSystem so the loaded data
            // includes it.
            using (var c = new SQLiteConnection("Data Source=" + System.IO.Path.Combine(m_Fx.DataPath, "SystemData", "NewIXSystemOwnBook.db")))
            using (var cmd = new SQLiteCommand("INSERT INTO Tbl0001 (KEYNAME, VALUE) VALUES ('SI_ADDRESS_BOOK_VER3', 'Tbl0001&&&&&&')", c))
            {
                c.Open();
                // The using blocks dispose the command and the connection before the system is
                // loaded.
                cmd.ExecuteNonQuery(); // station 0001's address book lists 0001 too
            }
            m_Fx.LoadSystem("OwnBook");
            try
            {
                Ui.Run(() =>
                {
                    var scr = Open("0001", () => new Displays.CallSetting("CA"));
                    var grid = Priv.Get<CallArrivalSound>(scr, "m_CallAri").ButtonSoundListGrid;
                    // Row 0 is skipped, so the data rows start at 1. Column 0's user data holds
                    // each row's station number.
                    Assert.Equal(new[] { "0002", "0003" }, Enumerable.Range(1, grid.Rows.Count - 1).Select(r => Convert.ToString(grid.GetUserData(r, 0))));
                    m_Fx.MainForm.SwitchShowChildForm(new MaintenanceSetting("ME"), SSConst.MainPanel.NotList);
                });
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>Writes one second of silent PCM as <paramref name="name"/> in station <paramref name="no"/>'s sound folder of system <paramref name="sys"/>.</summary>
        private void SoundFile(string sys, string no, string name, short channels)
        {
            // Writes a 44-byte RIFF/WAVE header and then zeroed 16-bit PCM samples at 8000 Hz.
            // File.Create overwrites an existing file of the same name.
            using (var w = new System.IO.BinaryWriter(System.IO.File.Create(System.IO.Path.Combine(m_Fx.DataPath, "SystemData", sys, "Setting", no, name))))
            {
                // Traced for stereo: blockAlign = 2 * 2 = 4 bytes per frame, and data = 8000 * 4 =
                // 32000 bytes for one second. Mono gives 2 and 16000.
                int blockAlign = channels * 2, data = 8000 * blockAlign;
                // The RIFF size is 36 + data: the remaining header bytes plus the samples (32036
                // for stereo). BinaryWriter writes these ASCII tags as one byte per character.
                w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVE".ToCharArray());
                // The fmt chunk is 16 bytes, format 1 (PCM), then the channel count and the 8000
                // Hz sample rate.
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write(channels); w.Write(8000);
                // The byte rate is 8000 * blockAlign, followed by the block align and 16 bits per
                // sample.
                w.Write(8000 * blockAlign); w.Write((short)blockAlign); w.Write((short)16);
                // Zero bytes are silence for signed 16-bit PCM.
                w.Write("data".ToCharArray()); w.Write(data); w.Write(new byte[data]);
            }
        }

        /// <summary>
        /// A stereo custom sound copied from 0001 must not be added to any other station; their
        /// single row stays empty.
        /// </summary>
        [Fact]
        public void CustomSoundCopyOfAStereoSoundReachesNoStation()
        {
            m_Fx.CreateSystem("SoundBad", "txtIxmv7", "3");
            try
            {
                SoundFile("SoundBad", "0001", "bad.wav", 2);
                // Store is expected to report 1 for the one key stored.
                Assert.Equal(1, ProgramFixture.WithDb(c => ProgramFixture.Store(c, "0001", "SI_USR_SOUND_SET", "001&&&bad&&&bad.wav&&&0")));
                Ui.Run(() => CopyToAll("SI", "0001", "SI_USR_SOUND_SET"));
                Assert.Contains(MessageCommon.MsgCompCopyParameter, Ui.Boxes);
                // Each target must hold exactly one row whose value is "" (or NULL, which Rows
                // also returns as "").
                Assert.Equal(new[] { "", "" }, new[] { "0002", "0003" }.Select(no => Rows(no, "SI_USR_SOUND_SET").Single()));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// Station 0002 already has sound 002, so the copied sound is added as 001 beside it.
        /// Station 0003 gets 001 alone.
        /// </summary>
        [Fact]
        public void CustomSoundCopyToAStationHoldingOnlySound2AddsItAsSound1()
        {
            m_Fx.CreateSystem("SoundGap", "txtIxmv7", "3");
            try
            {
                SoundFile("SoundGap", "0001", "good.wav", 1);
                SoundFile("SoundGap", "0002", "other.wav", 1);
                // Two single-key stores are expected to report 2 in total.
                Assert.Equal(2, ProgramFixture.WithDb(c => ProgramFixture.Store(c, "0001", "SI_USR_SOUND_SET", "001&&&good&&&good.wav&&&0")
                    + ProgramFixture.Store(c, "0002", "SI_USR_SOUND_SET", "002&&&other&&&other.wav&&&0")));
                Ui.Run(() => CopyToAll("SI", "0001", "SI_USR_SOUND_SET"));
                // Exactly one message box, the copy-complete message, is expected.
                Assert.Equal(new[] { MessageCommon.MsgCompCopyParameter }, Ui.Boxes);
                // Sorted before comparing because the assertion does not fix the order in which
                // 0002's rows were written.
                Assert.Equal(new[] { "001&&&good&&&good.wav&&&0", "002&&&other&&&other.wav&&&0" }, Rows("0002", "SI_USR_SOUND_SET").OrderBy(v => v));
                Assert.Equal(new[] { "001&&&good&&&good.wav&&&0" }, Rows("0003", "SI_USR_SOUND_SET"));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }
    }
}
