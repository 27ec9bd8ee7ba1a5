/*
 * Exercises the list screens' save paths. Most tests edit grid cells as the grid's own edit would,
 * by marking the row with CellEditable and then putting the value with SetData. They then trigger
 * the main form's btnUpdate_Click or a screen's own save, and read the stored key back through
 * SSCommon.DBDataRead or the schedule files. Tests that need a particular mix of stations build a
 * named system with CreateSystem or CopySystem, seed keys with Store or raw SQL, and reload with
 * LoadSystem so the in-memory lists pick the seed up. They load SystemName again in finally. Cell
 * builds one screen on one connection, optionally edits it and returns one cell; Wav writes a
 * silent PCM file for the sound-file check.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using Xunit;
using static SupportTool.Tests.ProgramFixture;

namespace SupportTool.Tests
{
    /// <summary>List screens that keep their edits: a row-per-station grid, schedule grids, a file-backed list.</summary>
    [Collection("Program")]
    public class ListScreenTests
    {
        /// <summary>
        /// Fixture shared through the "Program" collection. These tests change MainDataList and
        /// SSCommon globals and switch the loaded system, so they rely on that collection not
        /// running its tests in parallel.
        /// </summary>
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// xUnit constructs the class once per test, so EnsureSystem is called before each test.
        /// </summary>
        public ListScreenTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        [Fact]
        public void AllPageTickIsSavedForItsStation()
        {
            string saved = null;
            // A static station is a destination once it has its address (as the IP allocation gives it).
            var target = MainDataList.TerminalBaseList["0002"].TerminalData;
            // The address is kept and then replaced with a loopback one so that 0002 counts as a
            // destination. The finally block restores it even when an assertion fails.
            string address = target["NE_IPV4_SRC_ADDR"];
            target["NE_IPV4_SRC_ADDR"] = "127.0.0.12";
            try
            {
                Ui.Run(() =>
                {
                    // The screen is built on a connection from WithDb, given the main form as
                    // MdiParent, and disposed by using.
                    using (var scr = WithDb(c => new ListAllPaging(c) { MdiParent = m_Fx.MainForm }))
                    {
                        // Reading Handle creates the screen's window before its grid is driven.
                        var h = scr.Handle;
                        var grid = scr.gdBase;
                        // Each destination station has its own column, named PA_ALL_PAGING_DST_
                        // followed by its number.
                        int row = ProgramFixture.RowOf(grid, "0001"), col = grid.Cols["PA_ALL_PAGING_DST_0002"].Index;
                        grid.SetCellCheck(row, col, CheckEnum.Checked); // the grid's own toggle, then its AfterEdit
                        Priv.Call(scr, "gdBase_AfterEdit", grid, new RowColEventArgs(row, col));
                        // The save and the read-back share one fresh connection, so the read sees
                        // what the save wrote.
                        saved = WithDb(c =>
                        {
                            string msg = string.Empty;
                            Assert.True(scr.IsSaveAllPaging(c, ref msg), msg);
                            return SSCommon.DBDataRead(c, "0001", "PA_ALL_PAGING_DST");
                        });
                    }
                });
            }
            finally { target["NE_IPV4_SRC_ADDR"] = address; }
            // Contains is used instead of equality, because the stored destination list may hold
            // other stations besides 0002.
            Assert.Contains("0002", saved);
        }

        [Fact]
        public void CallOriginationToneNumberEditIsSaved()
        {
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("CA_RING_CONF_TONE");
                var grid = ((ListCallSend)m_Fx.MainForm.MdiChildren[0]).gdBase;
                int row = ProgramFixture.RowOf(grid, "0002");
                grid.SetData(row, "CA_CALL_GROUP_PRI", 2); // a station calling always needs its priority
                grid.CellEditable(row, grid.Cols["CA_CALL_BUSY_TONE_VER3_NO"].Index, "Tone 2"); // marks the row edited
                // The value is put in after the row has been marked, in the same order as the
                // grid's own edit.
                grid.SetData(row, "CA_CALL_BUSY_TONE_VER3_NO", "Tone 2");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // "Tone 2", picked in the _NO column, is stored as 2&&& under the key without _NO.
            Assert.Equal("2&&&", WithDb(c => SSCommon.DBDataRead(c, "0002", "CA_CALL_BUSY_TONE_VER3")));
        }

        [Fact]
        public void OptionInputTimerChangeListIsSaved()
        {
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("CA_RING_CONF_TONE");
                m_Fx.MainForm.m_SelLinkPanel.cmbBox1.SelectedIndex = 1; // the kind combo: Option Input 1
                var grid = ((ListCallSend)m_Fx.MainForm.MdiChildren[0]).gdBase;
                int row = ProgramFixture.RowOf(grid, "0002");
                // Each edit first marks the row through CellEditable with the value's text and
                // then sets the value itself, so the save treats the row as changed.
                Action<string, object> edit = (col, v) => { grid.CellEditable(row, grid.Cols[col].Index, Convert.ToString(v)); grid.SetData(row, col, v); };
                edit("CA_CONTACT_INPUT1_MODE", 2); // Timer Change
                edit("CA_CONTACT_INPUT1_GROUP", "7");
                edit("CA_CONTACT_INPUT1_PRIORITY", 2);
                edit("CA_CONTACT_INPUT1_TIMER_CHG_GRP_1", "04");
                // Priorities 1 to 8 of the timer change are all set to 2.
                for (int k = 1; k <= 8; k++) edit("CA_CONTACT_INPUT1_TIMER_CHG_PRI_" + k, 2);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // Stored as the group of change 1 followed by a priority: group "04" and priority 2
            // give "04&&&2".
            Assert.Equal("04&&&2", WithDb(c => SSCommon.DBDataRead(c, "0002", "CA_CONTACT_INPUT1_TIMER_CHG")));
        }

        [Fact]
        public void CallAndOptionInputWeeklySchedulesAreBothKept()
        {
            string call = null, input = null;
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("CA_RING_CONF_TONE");
                var kind = m_Fx.MainForm.m_SelLinkPanel.cmbBox1;
                // Fetched on every call instead of being kept, so it returns whichever screen is
                // the first child at that moment, after any kind switch.
                Func<ListCallSend> scr = () => (ListCallSend)m_Fx.MainForm.MdiChildren[0];
                // slot first sets the mode to 3, then Sunday slot 1 with start hour:30, end 17:00,
                // the given group and priority 1. It runs AfterEdit after each cell and then
                // saves.
                Action<string, string, string, string> slot = (pre, hour, grp, mode) =>
                {
                    var grid = scr().gdBase;
                    int row = ProgramFixture.RowOf(grid, "0003"); // the IX-DV
                    // Mode comes first in the list because its AfterEdit unlocks the slot cells
                    // that follow it.
                    foreach (var cv in new[] { (mode, "3"), (pre + "START_H_01", hour), (pre + "START_M_01", "30"), (pre + "END_H_01", "17"),
                        (pre + "END_M_01", "00"), (pre + "GROUP_GRP_01", grp), (pre + "GROUP_PRI_01", "1") })
                    {
                        int col = grid.Cols[cv.Item1].Index;
                        grid.CellEditable(row, col, cv.Item2);
                        grid.SetData(row, col, cv.Item2);
                        Priv.Call(scr(), "gdBase_AfterEdit", grid, new RowColEventArgs(row, col)); // Schedule mode unlocks the slots
                    }
                    // Each kind is saved on its own before the kind is switched.
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                };
                kind.SelectedIndex = 0; // Call
                // Call: Sunday slot 1 starts at 08 with group 02.
                slot("CA_CALL_WEEKLY_SCHED_SUN_", "08", "02", "CA_CALL_MODE");
                kind.SelectedIndex = 1; // Option Input 1
                // Option Input 1: Sunday slot 1 starts at 09 with group 03.
                slot("CA_CONTACT_INPUT1_WEEKLY_SCHED_SUN_", "09", "03", "CA_CONTACT_INPUT1_MODE");
                kind.SelectedIndex = 0; // each switch reads the screen again
                call = Convert.ToString(scr().gdBase.GetData(ProgramFixture.RowOf(scr().gdBase, "0003"), "CA_CALL_WEEKLY_SCHED_SUN_START_H_01"));
                kind.SelectedIndex = 1;
                input = Convert.ToString(scr().gdBase.GetData(ProgramFixture.RowOf(scr().gdBase, "0003"), "CA_CONTACT_INPUT1_WEEKLY_SCHED_SUN_START_H_01"));
                kind.SelectedIndex = 0;
            });
            // Both 08 and 09 survive. Saving Option Input 1 did not overwrite the Call schedule,
            // and saving Call did not overwrite Option Input 1.
            Assert.Equal("08", call);
            Assert.Equal("09", input);
        }

        [Fact]
        public void FunctionSettingsScreenOpensAndSavesWithAnIxwMaStation()
        {
            // A copy of the shared system is made under the name Wma and loaded, so the station
            // added below does not change the shared system. The finally block loads the shared
            // system back.
            m_Fx.CopySystem("Wma");
            m_Fx.LoadSystem("Wma");
            try
            {
                WithDb(c => Ui.Run(() => // added as the setup wizard does, on its open database
                {
                    using (var dlg = new TerminalAddExtensions(false))
                    {
                        var h = dlg.Handle;
                        // The add dialog is driven through its private controls: device type,
                        // count 1, then Add and the execute button.
                        Priv.Get<System.Windows.Forms.ComboBox>(dlg, "cmbDeviceType").SelectedItem = "IXW-MA";
                        Priv.SetText(dlg, "txtNumber", "1");
                        Priv.Call(dlg, "btnAdd_Click");
                        Priv.Call(dlg, "btnExe_Click");
                    }
                    return 0;
                }));
                m_Fx.LoadSystem("Wma"); // reopened, as after a restart
                Ui.Run(() =>
                {
                    m_Fx.OpenListScreen("FU_SCREEN_MODE"); // every row, the IXW-MA's too, gets the FU buttons
                    // Found by name in the child's Controls and cast to C1FlexGridBase, since only
                    // the base grid's members are used.
                    var grid = (C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                    int row = ProgramFixture.RowOf(grid, "0001"), col = grid.Cols["FU_RECEIPT_COMPANYNAME_SPACE_TEXT"].Index;
                    Priv.Call(grid, "CellEditable", row, col, "ACME"); // marks the row edited, as the grid's edit does
                    grid.SetData(row, col, "ACME");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void EmergencyCallNoticePickIsShownAndKeptByAnotherCellsSave()
        {
            m_Fx.CreateSystem("EmgNotice", "txtIxwma", "1", "txtIxspmic", "1"); // 0001 the IXW-MA, its notice 1 the IX-SPMIC 0002
            try
            {
                WithDb(c =>
                {
                    // Gives station 0002 an address in its setting data; the write must report
                    // success.
                    Assert.True(SSCommon.WriteSettingFileIP(c, "0002", "127.0.0.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                    // Station 0001's notice 1 now points at 0002's table.
                    using (var cmd = new SQLiteCommand("UPDATE Tbl0001 SET VALUE = 'Tbl0002' WHERE KEYNAME = 'FU_TOILET_NOTICE_1_SET'", c))
                        return cmd.ExecuteNonQuery();
                });
                // Reloaded so the list is built from the values written above.
                m_Fx.LoadSystem("EmgNotice");
                string shown = null;
                Ui.Run(() =>
                {
                    var grid = (C1FlexGridBase)m_Fx.OpenListScreen("FU_TOILET_NOTICE_1_NAME").Controls["gdSysConf"];
                    int row = ProgramFixture.RowOf(grid, "0001"), col = grid.Cols["FU_TOILET_NOTICE_2_NAME"].Index;
                    // Read before any edit: the cell shows station number 0002 for the stored
                    // table name Tbl0002.
                    shown = Convert.ToString(grid.GetData(row, "FU_TOILET_NOTICE_1_NAME"));
                    Priv.Call(grid, "CellEditable", row, col, "0002"); // another cell of the row: notice 2, as its select button's pick
                    grid.SetData(row, col, "0002");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Notice 1 is still stored as Tbl0002 after a save that changed only notice 2.
                Assert.Equal("Tbl0002", WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_TOILET_NOTICE_1_SET")));
                Assert.Equal("0002", shown);
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void AbsentTransferDestinationPickedWithTheButtonIsSaved()
        {
            // A destination is one once it has its address (as the IP allocation gives it).
            var target = MainDataList.TerminalBaseList["0002"].TerminalData;
            // Same address swap as in AllPageTickIsSavedForItsStation, undone in finally.
            string address = target["NE_IPV4_SRC_ADDR"];
            target["NE_IPV4_SRC_ADDR"] = "127.0.0.12";
            try
            {
                Ui.Run(() =>
                {
                    var grid = (SystemConfigGrid)m_Fx.OpenListScreen("TS_ABSENCE_TRANSFER").Controls["gdSysConf"];
                    int row = ProgramFixture.RowOf(grid, "0001"), col = grid.Cols["TS_ABSENCE_TRANSFER_DST_NODE_NO_BTN"].Index;
                    // Absence transfer is switched on first. The destination button is pressed
                    // only after that.
                    Priv.Call(grid, "CellEditable", row, grid.Cols["TS_ABSENCE_TRANSFER"].Index, "1");
                    grid.SetData(row, "TS_ABSENCE_TRANSFER", "1");
                    var pick = new System.Windows.Forms.Timer { Interval = 100 }; // Select Stations: 0002, OK
                    pick.Tick += (s, e) =>
                    {
                        // Only a visible dialog is taken; until one appears, the tick does
                        // nothing.
                        var dlg = System.Windows.Forms.Application.OpenForms.OfType<TerminalSelect>().FirstOrDefault(f => f.Visible);
                        if (dlg == null) return;
                        pick.Stop();
                        // List items are keyed by station number, so the 0002 item is checked
                        // directly.
                        Priv.Get<System.Windows.Forms.ListView>(dlg, "lvList").Items["0002"].Checked = true;
                        Priv.Call(dlg, "btnOK_Click");
                    };
                    pick.Start();
                    grid.Select(row, col);
                    // Scans the client area on a 4-pixel grid for a point that HitTest places in
                    // the button cell. i runs over width × height / 16 points, with x = 4i mod
                    // width and y = 4 × (4i div width). With a width of 400, i = 100 gives (0, 4)
                    // and i = 101 gives (4, 4).
                    var at = Enumerable.Range(0, grid.ClientSize.Width * grid.ClientSize.Height / 16).Select(i => new System.Drawing.Point(i * 4 % grid.ClientSize.Width, i * 4 / grid.ClientSize.Width * 4))
                        .First(pt => { var ht = grid.HitTest(pt.X, pt.Y); return ht.Row == row && ht.Column == col; });
                    // Clicks 2 pixels inside the found point, so the press lands within the target
                    // cell.
                    Priv.Call(grid, "SystemConfigGrid_MouseClick", grid, new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, at.X + 2, at.Y + 2, 0));
                    // Disposed once the click handler has returned.
                    pick.Dispose();
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
            }
            finally { target["NE_IPV4_SRC_ADDR"] = address; }
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // The picked station is stored as its table name.
            Assert.Equal("Tbl0002", WithDb(c => SSCommon.DBDataRead(c, "0001", "TS_ABSENCE_TRANSFER_DST_NODE_NO_VER3")));
        }

        /// <summary>
        /// The expected text is the name picked in the list. The code stored for that name must map
        /// back to the same option in Station View.
        /// </summary>
        [Fact]
        public void RelayOutputUsagePickStoresTheCodeStationViewShowsUnderThatName()
        {
            Assert.Equal("Flashing Light", PickUsageInListViewShowStationView("0003", "Flashing Light")); // the IX-DV
        }

        [Fact]
        public void IxDaRelayOutputUsagePickStoresTheCodeStationViewShowsUnderThatName()
        {
            m_Fx.CreateSystem("IxDaUse", "txtIxda", "1"); // an IX row takes the IX usage codes
            // The created system holds a single station, found with Keys.Single.
            try { Assert.Equal("Paging Amplifier Control Output", PickUsageInListViewShowStationView(MainDataList.TerminalBaseList.Keys.Single(), "Paging Amplifier Control Output")); }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void OptionInputUsagePickStoresTheCodeStationViewShowsUnderThatName()
        {
            string shown = null;
            Ui.Run(() =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("CU_CONTACT_INPUT_1_NAME"), "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0003"), col = grid.Cols["CU_CONTACT_INPUT_1_USAGE_VER3"].Index; // the IX-DV
                // The cell's DataMap maps each stored code to its shown name. The code whose name
                // is Call Answer is the one put into the cell.
                var map = grid.GetCellRange(row, col).StyleDisplay.DataMap;
                object code = map.Keys.Cast<object>().First(k => Convert.ToString(map[k]) == "Call Answer");
                Priv.Call(grid, "CellEditable", row, col, Convert.ToString(code));
                grid.SetData(row, col, code);
                // Saved before Station View is opened, so Station View reads the stored code.
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                // Edit > Station View, the station, Option Input
                var input = Priv.Get<InputTerminal>(m_Fx.OpenStationScreen("0003", "CU_CONTACT_INPUT_1_NAME"), "m_Input");
                // Single fails unless exactly one usage button is checked. Its text is the usage
                // that Station View shows.
                shown = new[] { input.rbFunctionNone, input.rbCalling, input.rbCallResponse, input.rbPaging, input.rbMessagePaging, input.rbInputPaging,
                    input.rbLcdBackLight, input.rbRevolvingLight, input.rbToiletIndicator, input.rbApiLink }.Single(r => r.Checked).Text;
                // Goes back to List View through the Edit menu.
                m_Fx.MenuEdit("EDIT_LIST");
            });
            Assert.Equal("Call Answer", shown);
        }

        [Fact]
        public void RelayOutputRowWithAnOptionSoundPickedInStationViewSaves()
        {
            WithDb(c => Store(c, "0002", "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START", "3&&&")); // as Station View's Tone 3 pick stores it
            Ui.Run(() =>
            {
                var grid = ((ListContactOutput)m_Fx.OpenListScreen("CU_CONTACT_OUTPUT_1_NAME")).gdBase;
                int row = ProgramFixture.RowOf(grid, "0002"), col = grid.Cols["CU_CONTACT_OUTPUT_1_NAME"].Index;
                Priv.Call(grid, "CellEditable", row, col, "Gate");
                grid.SetData(row, col, "Gate");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Contains(MessageCommon.MsgCompUpdate, Ui.Boxes);
            // The name edit is stored, and the option sound that Station View had set stays 3&&&.
            Assert.Equal(new[] { "Gate", "3&&&" }, WithDb(c => new[] { "CU_CONTACT_OUTPUT_1_NAME", "CU_CONTACT_OUTPUT_1_OPTION_SOUND_START" }
                .Select(k => SSCommon.DBDataRead(c, "0002", k)).ToArray()));
        }

        [Fact]
        public void RelayOutputSoundPickedInTheGridEditorIsStoredAsStationViewStoresIt()
        {
            Ui.Run(() =>
            {
                var grid = ((ListContactOutput)m_Fx.OpenListScreen("CU_CONTACT_OUTPUT_1_NAME")).gdBase;
                ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, "0001"), grid.Cols["CU_CONTACT_OUTPUT_1_UNLOCK_SOUND_NO"].Index, "Tone 6"); // an IX-MV7
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // The grid's "Tone 6" pick is stored as 6&&& under the key without _NO. This is the
            // same form as the seeded 3&&& option sound in the previous test.
            Assert.Equal("6&&&", WithDb(c => SSCommon.DBDataRead(c, "0001", "CU_CONTACT_OUTPUT_1_UNLOCK_SOUND")));
        }

        [Fact]
        public void LineSupervisionIntervalAndStartTimeEditIsSaved()
        {
            Ui.Run(() =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("DS_AUTO_LINE_SUPERVISION_INTERVAL"), "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0001");
                // Interval, start hour and start minute are edited one after another on row 0001.
                foreach (var cv in new[] { ("INTERVAL", "60 min"), ("START_H", "08"), ("START_M", "02") })
                    ProgramFixture.EditCell(grid, row, grid.Cols["DS_AUTO_LINE_SUPERVISION_" + cv.Item1].Index, cv.Item2);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // Stored as one value: the 60 min pick as 5, an empty field, then hour 08 and minute
            // 02.
            Assert.Equal("5&&&&&&08&&&02", WithDb(c => SSCommon.DBDataRead(c, "0001", "DS_AUTO_LINE_SUPERVISION")));
        }

        [Fact]
        public void VideoFrameRateSaveOfANewSystemKeepsTheStationsPorts()
        {
            // The six RTP port keys of station 0001.
            var ports = new[] { "START_PORT_1", "END_PORT_1", "START_PORT_2", "END_PORT_2", "START_PORT_ONVIF", "END_PORT_ONVIF" }.Select(k => "NE_VIDEO_RTP_" + k).ToArray();
            Func<string[]> stored = () => WithDb(c => ports.Select(k => SSCommon.DBDataRead(c, "0001", k)).ToArray());
            // Snapshot taken before the edit, so the comparison is against this system's own
            // ports.
            string[] before = stored();
            Ui.Run(() =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("NE_VIDEO_1_ENCODER"), "gdSysConf");
                ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, "0001"), grid.Cols["NE_VIDEO_1_FRAMERATE"].Index, "10");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            Assert.Equal("10", WithDb(c => SSCommon.DBDataRead(c, "0001", "NE_VIDEO_1_FRAMERATE")));
            // The frame rate save leaves all six port values as they were.
            Assert.Equal(before, stored());
        }

        [Fact]
        public void VolumeAndToneRowWithAStoredToneIsSavedAfterTheListIsReopened()
        {
            // Each call reopens the list, edits one cell of 0002 and saves. The second edit
            // therefore runs on a freshly opened list that reads the tone stored by the first.
            Action<string, object> edit = (col, value) =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("DS_SND_SOUND_VOLUME"), "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0002");
                Priv.Call(grid, "CellEditable", row, grid.Cols[col].Index, Convert.ToString(value)); // marks the row edited
                grid.SetData(row, col, value);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            };
            Ui.Run(() => edit("DS_END_NOTICE_TONE_KIND_NO", "Tone 7"));
            // Tone 7 is stored as 7&&&.
            Assert.Equal("7&&&", WithDb(c => SSCommon.DBDataRead(c, "0002", "DS_END_NOTICE_TONE_KIND")));
            Ui.Run(() => edit("DS_HS_RCV_SOUND_VOLUME", 3)); // the list reopened
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // The volume is saved from the reopened list, which now holds the stored tone.
            Assert.Equal("3", WithDb(c => SSCommon.DBDataRead(c, "0002", "DS_HS_RCV_SOUND_VOLUME")));
        }

        [Fact]
        public void IxMvAudioSaveAfterAStationViewPacketPrioritySaveIsStored()
        {
            // A one-station system; the finally block returns to the shared system.
            m_Fx.CreateSystem("IxMvAudio", "txtIxmv", "1");
            try
            {
                string no = MainDataList.TerminalBaseList.Keys.Single();
                Ui.Run(() =>
                {
                    var ne = m_Fx.OpenStationScreen(no, "NE_AUDIO_TOS_VALUE"); // Edit > Station View, Network > Packet Priority
                    var ip = Priv.Get<IpAddressSetting>(ne, "m_IpAddress");
                    // Station View's address fields are filled in before its save.
                    ip.txtIpAddress41.Text = "192"; ip.txtIpAddress42.Text = "168"; ip.txtIpAddress43.Text = "0"; ip.txtIpAddress44.Text = "12";
                    // The audio packet priority is set to 20 and saved from Station View.
                    Priv.Get<PriorityPacket>(ne, "m_Packet").txtAudioTosValue.Text = "20";
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Ui.Run(() =>
                {
                    var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("NE_AUDIO_ENCODER"), "gdSysConf");
                    // The idle notice timer is edited in the audio list after the Station View
                    // save.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, no), grid.Cols["NE_RTP_IDLE_NOTICE_TIMER"].Index, "40");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Both saves are kept: the list save left the audio TOS value of 20 in place.
                Assert.Equal(new[] { "20", "40" }, WithDb(c => new[] { "NE_AUDIO_TOS_VALUE", "NE_RTP_IDLE_NOTICE_TIMER" }.Select(k => SSCommon.DBDataRead(c, no, k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void PagingMaximumSavedInTheListIsAlsoStoredAsTheStationsFunctionValue()
        {
            Ui.Run(() =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("PA_PAGING_MAX"), "gdSysConf");
                ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, "0001"), grid.Cols["PA_PAGING_MAX"].Index, "120");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // One edit of PA_PAGING_MAX in the list writes 120 to both keys.
            Assert.Equal(new[] { "120", "120" }, WithDb(c => new[] { "PA_PAGING_MAX", "FU_PAGING_MAX" }.Select(k => SSCommon.DBDataRead(c, "0001", k)).ToArray()));
        }

        [Fact]
        public void OptionInputPagingDestinationSetInTheListIsStoredAndShownByStationView()
        {
            m_Fx.CreateSystem("PaInList", "txtIxmv7", "1");
            try
            {
                bool all = false, urgent = false;
                string no = MainDataList.TerminalBaseList.Keys.Single(), shown = null;
                // Opens Station View's origination settings again on each call.
                Func<PageOriginationSetting> org = () => Priv.Get<PageOriginationSetting>(m_Fx.OpenStationScreen(no, "PA_CONTACT_INPUT1_DST_TARGET"), "m_OriginationSetting");
                Ui.Run(() =>
                {
                    Priv.Get<InputTerminal>(m_Fx.OpenStationScreen(no, "CU_CONTACT_INPUT_1_NAME"), "m_Input").rbPaging.Checked = true; // Option Input 1 a Paging input
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    org().rbAll.Checked = true; // its destination All Stations, Normal
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Ui.Run(() =>
                {
                    var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("PA_CONTACT_INPUT1_DST_TARGET"), "gdSysConf");
                    int row = ProgramFixture.RowOf(grid, no);
                    // The target's display text, read before the priority is edited.
                    shown = grid.GetDataDisplay(row, grid.Cols["PA_CONTACT_INPUT1_DST_TARGET"].Index);
                    ProgramFixture.EditCell(grid, row, grid.Cols["PA_CONTACT_INPUT1_DST_PRIORITY"].Index, "Urgent");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                Assert.Equal("All Stations", shown);
                // In the field order given in the next test (target, group, priority, sound,
                // custom, count): target 1 for All Stations, no group, priority 3 for the Urgent
                // pick, and the rest empty.
                Assert.Equal("1&&&&&&3&&&&&&&&&", WithDb(c => SSCommon.DBDataRead(c, no, "PA_CONTACT_INPUT1_DST_GRUP")));
                Ui.Run(() =>
                {
                    var o = org();
                    // Read in a separate run after the list save, from a freshly opened Station
                    // View.
                    all = o.rbAll.Checked; urgent = o.rbPriorityUrgent.Checked;
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Assert.True(all && urgent);
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void OptionInputPagingAllStationsPickedForInput2StoresNoGroupNumberAndLeavesInput3()
        {
            m_Fx.CreateSystem("PaIn2All", "txtIxmv7", "1");
            try
            {
                string no = MainDataList.TerminalBaseList.Keys.Single();
                // Inputs 2 and 3 Paging inputs (4) to Group 05 and Group 07, Normal (target, group, priority, sound, custom, count)
                Assert.Equal(4, WithDb(c => Store(c, no, "CU_CONTACT_INPUT_2_USAGE_VER3", "4", "CU_CONTACT_INPUT_3_USAGE_VER3", "4",
                    "PA_CONTACT_INPUT2_DST_GRUP", "2&&&05&&&1&&&&&&&&&", "PA_CONTACT_INPUT3_DST_GRUP", "2&&&07&&&1&&&&&&&&&")));
                Ui.Run(() =>
                {
                    m_Fx.OpenListScreen("PA_CONTACT_INPUT1_DST_TARGET");
                    Priv.Get<System.Windows.Forms.ComboBox>(m_Fx.MainForm.m_SelListPanel, "cmbBox1").SelectedIndex = 1; // Option Input 2
                    var grid = Priv.Get<SystemConfigGrid>(m_Fx.MainForm.MdiChildren[0], "gdSysConf");
                    // Input 2's target is changed to All Stations; input 3 is not touched.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, no), grid.Cols["PA_CONTACT_INPUT2_DST_TARGET"].Index, "All Stations");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Input 2 goes from "2&&&05&&&1..." to "1&&&&&&1...": target 1 with group 05
                // dropped and priority 1 kept. Input 3 keeps its seeded value.
                Assert.Equal(new[] { "1&&&&&&1&&&&&&&&&", "2&&&07&&&1&&&&&&&&&" },
                    WithDb(c => new[] { "PA_CONTACT_INPUT2_DST_GRUP", "PA_CONTACT_INPUT3_DST_GRUP" }.Select(k => SSCommon.DBDataRead(c, no, k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        /// <summary>
        /// Press-to-Talk saved as Enable is stored as 1. The custom sound is shown as chime and
        /// stays stored as 12&amp;&amp;&amp;001.
        /// </summary>
        [Fact]
        public void CommunicationListSaveOfPressToTalkKeepsTheTalkStartCustomSound()
        {
            // Press-to-Talk saved as Enable, the talk start message kept
            Assert.Equal(new[] { "chime", "1", "12&&&001" }, SaveBesideACustomSound("TalkSound", "DS_TALK_START_MESSAGE_KIND",
                () => Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("DS_MAX_CALL_TIME"), "gdSysConf"), "DS_CONTINUOUS_PRESSTALK", "Enable"));
        }

        /// <summary>
        /// On the monitor list, the receive LED edit is stored as 1, with the same custom sound
        /// shown and kept.
        /// </summary>
        [Fact]
        public void MonitorListSaveOfTheReceiveLedKeepsTheMonitoringNoticeCustomSound()
        {
            // the LED saved as On, the notice tone kept
            Assert.Equal(new[] { "chime", "1", "12&&&001" }, SaveBesideACustomSound("MonSound", "DS_MONITORING_NOTICE_TONE_KIND",
                () => ((ListMonitoring)m_Fx.OpenListScreen("DS_MAX_MONITOR_TIME")).gdBase, "DS_MONITORING_RECEIVE_LED", "On"));
        }

        /// <summary>
        /// On a new system of one IX-DV whose <paramref name="toneKey"/> holds Custom Sound Registry's sound 001 (tone 12,
        /// custom 001, as Station View stores it): opens the list, picks <paramref name="value"/> in <paramref name="editKey"/>
        /// and saves; returns the tone cell shown, then <paramref name="editKey"/> and <paramref name="toneKey"/> as stored.
        /// </summary>
        private string[] SaveBesideACustomSound(string system, string toneKey, Func<C1FlexGridBase> openGrid, string editKey, string value)
        {
            // Builds a one-station system under the given name; the finally block loads the shared
            // system back.
            m_Fx.CreateSystem(system, "txtIxdv", "1");
            try
            {
                // The station's number is looked up by its device type.
                string no = NumberOf("IX-DV");
                // Store must report both pairs written: the sound registry entry and the tone key.
                Assert.Equal(2, WithDb(c => Store(c, no, "SI_USR_SOUND_SET", "001&&&chime&&&chime.wav&&&0", toneKey, "12&&&001")));
                // Reloaded so the list opens with the seeded values.
                m_Fx.LoadSystem(system);
                string shown = null;
                Ui.Run(() =>
                {
                    var grid = openGrid();
                    int row = ProgramFixture.RowOf(grid, no);
                    // The tone's shown text comes from the column named toneKey + "_NO".
                    shown = grid.GetDataDisplay(row, grid.Cols[toneKey + "_NO"].Index);
                    ProgramFixture.EditCell(grid, row, grid.Cols[editKey].Index, value);
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // shown comes first, followed by the stored editKey and toneKey values, to match
                // the three-item arrays the callers expect.
                return new[] { shown }.Concat(WithDb(c => new[] { editKey, toneKey }.Select(k => SSCommon.DBDataRead(c, no, k)).ToArray())).ToArray();
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void IxMvSpeedDialPriorityPickedInTheListIsStoredInTheButtonsKey()
        {
            m_Fx.CreateSystem("IxMvDial", "txtIxmv", "1");
            try
            {
                string no = NumberOf("IX-MV");
                Ui.Run(() =>
                {
                    var grid = ((ListSpeedDialBtn)m_Fx.OpenListScreen("DS_SPEEDDIAL_BTN_1_MODE")).gdBase;
                    int row = ProgramFixture.RowOf(grid, no);
                    ProgramFixture.EditCell(grid, row, grid.Cols["DS_SPEEDDIAL_BTN_1_MODE"].Index, "All Paging");
                    // The priority is picked after the mode, once All Paging is set.
                    ProgramFixture.EditCell(grid, row, grid.Cols["DS_SPEEDDIAL_BTN_1_APA_PRI"].Index, "Urgent");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // An IX-MV button is MODE, GNO, TNO and PRI (All Page Urgent: 1), as its Station View, the list and the export read it
                Assert.Equal("4&&&&&&&&&1", WithDb(c => SSCommon.DBDataRead(c, no, "DS_SPEEDDIAL_BTN_1")));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void SpeedDialListPickOfAToneReplacesTheAllMessagePagingCustomSound()
        {
            m_Fx.CreateSystem("DialSound", "txtIxmv7", "1");
            try
            {
                string no = NumberOf("IX-MV7");
                // Button 1 All Message Paging (6) with the custom sound 001, Urgent, 2 rings, as Station View stores it
                const string dial = "&&&6&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&&12&&&001&&&1&&&2&&&&&&&&&&&&&&&&&&2";
                // Three pairs are seeded: the sound set, the short button value and the full
                // button value, so Store reports 3.
                Assert.Equal(3, WithDb(c => Store(c, no, "SI_USR_SOUND_SET", "001&&&chime&&&chime.wav&&&0",
                    "DS_SPEEDDIAL_BTN_1", "6&&&&&&&&&", "DS_SPEEDDIAL_BTN_1_VER3", dial)));
                // Reloaded so the list reads the seeded button.
                m_Fx.LoadSystem("DialSound");
                Ui.Run(() =>
                {
                    var grid = ((ListSpeedDialBtn)m_Fx.OpenListScreen("DS_SPEEDDIAL_BTN_1_MODE")).gdBase;
                    // A plain tone replaces the custom sound in the All Message Paging tone cell.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, no), grid.Cols["DS_SPEEDDIAL_BTN_1_AMPA_NO"].Index, "Tone 5");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Only the tone fields change: "&&&12&&&001&&&" becomes "&&&5&&&&&&", meaning tone
                // 5 with an empty custom field. Every other field of the button stays as seeded.
                Assert.Equal(dial.Replace("&&&12&&&001&&&", "&&&5&&&&&&"), WithDb(c => SSCommon.DBDataRead(c, no, "DS_SPEEDDIAL_BTN_1_VER3")));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void IxMvNetworkCameraEventTone6IsSaved()
        {
            m_Fx.CreateSystem("CamTone", "txtIxmv", "1");
            try
            {
                string no = NumberOf("IX-MV");
                Ui.Run(() =>
                {
                    var grid = ((ListNwCameraEvent)m_Fx.OpenListScreen("FU_NW_CAMERA_REPORT_TONE_COUNT")).gdBase;
                    // Tone 6 is picked in the tone column.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, no), grid.Cols["FU_NW_CAMERA_REPORT_TONE_VER2"].Index, "Tone 6");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // The pick is stored twice: by name in FU_NW_CAMERA_REPORT_TONE and by number in
                // its _VER2 key.
                Assert.Equal(new[] { "Tone 6", "6" }, WithDb(c => new[] { "FU_NW_CAMERA_REPORT_TONE", "FU_NW_CAMERA_REPORT_TONE_VER2" }.Select(k => SSCommon.DBDataRead(c, no, k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        /// <summary>Picks the relay output 1 usage <paramref name="name"/> of a station in List View, saves, and returns the usage Station View shows.</summary>
        private string PickUsageInListViewShowStationView(string no, string name)
        {
            string shown = null;
            Ui.Run(() =>
            {
                var grid = ((ListContactOutput)m_Fx.OpenListScreen("CU_CONTACT_OUTPUT_1_NAME")).gdBase;
                int row = ProgramFixture.RowOf(grid, no), col = grid.Cols["CU_CONTACT_OUTPUT_1_USAGE_VER3"].Index;
                var map = grid.GetCellRange(row, col).StyleDisplay.DataMap;
                // The first code whose shown name matches. First throws if no entry has that name.
                object code = map.Keys.Cast<object>().First(k => Convert.ToString(map[k]) == name);
                Priv.Call(grid, "CellEditable", row, col, Convert.ToString(code));
                grid.SetData(row, col, code);
                // Saved before Station View opens, so Station View reads the stored code.
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                // Edit > Station View, the station, Relay Output
                var output = Priv.Get<OutputTerminal>(m_Fx.OpenStationScreen(no, "CU_CONTACT_OUTPUT_1_NAME"), "m_Output");
                // Exactly one of the eight output buttons must be checked; Single throws
                // otherwise.
                shown = new[] { output.rbFunctionNone, output.rbTransferOutput, output.rbPagingAmpControl, output.rbUnlockKeyInput,
                    output.rbRevolvingLight, output.rbToiletIndicator, output.rbContactOutputChange, output.rbCallingOutput }.Single(r => r.Checked).Text;
                // Goes back to List View through the Edit menu.
                m_Fx.MenuEdit("EDIT_LIST");
            });
            return shown;
        }

        /// <summary>
        /// Builds a screen on one connection, creates its handle, and finds the row of nodeNo in
        /// its gdBase grid. It runs edit with the screen, grid, row and connection if one is given,
        /// then returns the text of col in that row. The screen is disposed before the value is
        /// returned, so every call reads from a newly built screen.
        /// </summary>
        private static string Cell<T>(Func<SQLiteConnection, T> open, string nodeNo, string col, Action<T, C1FlexGridBase, int, SQLiteConnection> edit = null)
            where T : System.Windows.Forms.Form
        {
            return WithDb(c =>
            {
                string value = null;
                Ui.Run(() =>
                {
                    using (T scr = open(c))
                    {
                        var h = scr.Handle;
                        var grid = Priv.Get<C1FlexGridBase>(scr, "gdBase");
                        int row = ProgramFixture.RowOf(grid, nodeNo);
                        // edit runs before the read, so the returned cell shows the edit's effect.
                        if (edit != null) edit(scr, grid, row, c);
                        value = Convert.ToString(grid.GetData(row, col));
                    }
                });
                return value;
            });
        }

        [Fact]
        public void ChimeScheduleSavedToItsFileIsShownOnReopen()
        {
            const string hour = "FU_CHIME_WEEKLY_SCHED_SUN_START_H_01";
            // The first call edits Sunday slot 1 and saves through IsSaveChime. EDIT_ROW is set
            // directly so the save takes the row as changed.
            Cell(c => new ListChimeSetting(c) { MdiParent = m_Fx.MainForm }, "0001", hour, (scr, grid, row, c) =>
            {
                grid.SetData(row, hour, "08");
                grid.SetData(row, "FU_CHIME_WEEKLY_SCHED_SUN_START_M_01", "30");
                grid.SetData(row, "FU_CHIME_WEEKLY_SCHED_SUN_SOUND_NO_01", "Tone 2");
                grid.SetData(row, "EDIT_ROW", true);
                string msg = string.Empty;
                Assert.True(scr.IsSaveChime(c, ref msg), msg);
            });
            // A new screen built from storage shows the hour 08.
            Assert.Equal("08", Cell(c => new ListChimeSetting(c) { MdiParent = m_Fx.MainForm }, "0001", hour));
        }

        [Fact]
        public void RelayOutputScheduleSavedToItsFileIsShownOnReopenAndKeptByTheOtherOutputsSave()
        {
            const string hour = "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED_START_H_01";
            Func<SQLiteConnection, ListContactOutput> open = c => new ListContactOutput(c) { MdiParent = m_Fx.MainForm };
            // save fills slot 01 of the given output and day with 06:00 to 07:00 on station 0003.
            // It then marks the row edited, checks the schedule and writes it with SchedSave.
            Action<ListContactOutput, C1FlexGridBase, SQLiteConnection, string> save = (scr, grid, c, slot) =>
            {
                int row = ProgramFixture.RowOf(grid, "0003");
                grid.SetData(row, slot + "START_H_01", "06");
                grid.SetData(row, slot + "START_M_01", "00");
                grid.SetData(row, slot + "END_H_01", "07");
                grid.SetData(row, slot + "END_M_01", "00");
                grid.SetData(row, "EDIT_ROW", true);
                string msg = string.Empty;
                Assert.True(scr.IsCheckSched(ref msg), msg);
                scr.SchedSave(c);
            };
            // Output 1, Wednesday.
            Cell(open, "0003", hour, (scr, grid, row, c) => save(scr, grid, c, "CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_WED_"));
            // Read back from a newly built screen.
            Assert.Equal("06", Cell(open, "0003", hour));

            // BI_NODE_NO is read only so the edit can run; the returned value is not used.
            Cell(open, "0003", "BI_NODE_NO", (scr, grid, row, c) =>
            {
                // The edit flag is cleared before the switch, so the test does not depend on what
                // the earlier save left in it.
                SSCommon.g_EditFlag = false;
                Assert.True(scr.DispChange(c, 1, false)); // Switch Destination: Output 2
                save(scr, grid, c, "CU_CONTACT_OUTPUT_2_WEEKLY_SCHED_WED_");
            });
            // The schedule file is read into a fresh, initialised data list.
            var file = new TerminalDataList();
            SSCommon.SettingDataInit(ref file);
            SSCommon.IsScheduleDataReadContactOutput("0003", ref file);
            // Indexed by output, day and slot: [1][3][1] is output 1, Wednesday, slot 1, with
            // Monday as day 1 in the next test. Start and end are joined by &&&.
            Assert.Equal("06:00&&&07:00", file.ContactOutputWeeklySched[1][3][1]);
            // Output 2's save kept output 1's slot and stored its own slot as well.
            Assert.Equal("06:00&&&07:00", file.ContactOutputWeeklySched[2][3][1]);
        }

        [Fact]
        public void RelayOutputWeeklySlotEnteredInTheGridEditorIsSaved()
        {
            Ui.Run(() =>
            {
                var grid = ((ListContactOutput)m_Fx.OpenListScreen("CU_CONTACT_OUTPUT_1_NAME")).gdBase;
                int row = ProgramFixture.RowOf(grid, "0002");
                // Each of the four time cells goes through the grid editor on row 0002, Monday
                // slot 1.
                foreach (var cv in new[] { ("START_H_01", "06"), ("START_M_01", "00"), ("END_H_01", "07"), ("END_M_01", "00") })
                    ProgramFixture.EditCell(grid, row, grid.Cols["CU_CONTACT_OUTPUT_1_WEEKLY_SCHED_MON_" + cv.Item1].Index, cv.Item2);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            var file = new TerminalDataList();
            SSCommon.SettingDataInit(ref file);
            SSCommon.IsScheduleDataReadContactOutput("0002", ref file);
            // [1][1][1] is output 1, Monday, slot 1.
            Assert.Equal("06:00&&&07:00", file.ContactOutputWeeklySched[1][1][1]);
        }

        /// <summary>
        /// The flag is read from the screen built from that file, for station 0001.
        /// </summary>
        [Fact]
        public void ScheduledTransferShowsTheFlagKeptInItsScheduleFile()
        {
            // The New System wizard writes SCHED_TRANSFER_DATA.txt with the call report flag "2".
            Assert.Equal("2", Cell(c => new ListScheduleTransfer(c) { MdiParent = m_Fx.MainForm }, "0001", "TS_CALL_REPORT_TRANSFER"));
        }

        [Fact]
        public void SifDestinationRowsAndTriggerTicksFillTheirSlotColumns()
        {
            // Seeds Tbl0002 directly: old rows with the two keys are removed, then two destination
            // rows and one trigger row are inserted in one statement.
            WithDb(c =>
            {
                // As the writer stores them: one row per destination, one field per destination for a trigger
                const string sql = "DELETE FROM Tbl0002 WHERE KEYNAME IN (@set, @tr); INSERT INTO Tbl0002 (KEYNAME, VALUE) VALUES "
                    + "(@set, @dst1), (@set, @dst2), (@tr, @ticks)";
                using (var cmd = new SQLiteCommand(sql, c))
                {
                    cmd.Parameters.AddWithValue("@set", "FU_SIF_COMMUNICATION_SET");
                    // Slot 01, with port 8080 in its fifth field.
                    cmd.Parameters.AddWithValue("@dst1", "01&&&0001&&&127.0.0.5&&&&&&8080&&&1&&&1");
                    // Slot 02, with port 7070.
                    cmd.Parameters.AddWithValue("@dst2", "02&&&0011&&&127.0.0.7&&&&&&7070&&&0&&&2");
                    cmd.Parameters.AddWithValue("@tr", "FU_SIF_CALL_START");
                    // The trigger value has 16 fields: "1" and "2", then 14 empty ones.
                    cmd.Parameters.AddWithValue("@ticks", "1&&&2" + string.Concat(Enumerable.Repeat("&&&", 14)));
                    return cmd.ExecuteNonQuery();
                }
            });
            string tick = null;
            // The port of slot 01 is returned. The trigger tick of slot 01 is read from the same
            // screen inside the edit.
            string port = Cell(c => new ListSIFSetting(c) { MdiParent = m_Fx.MainForm }, "0002", "FU_SIF_COMM_PORT_01",
                (scr, grid, row, c) => tick = Convert.ToString(grid.GetData(row, "FU_SIF_CALL_START_01")));
            Assert.Equal("8080", port);
            // Convert.ToString of a ticked check cell gives "True".
            Assert.Equal("True", tick);
        }

        /// <summary>
        /// Writes a one-second, all-zero PCM wave file next to the data file: a RIFF header, a
        /// 16-byte fmt chunk and a data chunk. For mono 16-bit 8000 Hz, block align is 1 × 16 / 8 =
        /// 2 bytes and data is 8000 × 2 = 16000 bytes, so the RIFF size field is 36 + 16000 =
        /// 16036.
        /// </summary>
        private string Wav(string name, short channels, int rate, short bits)
        {
            string path = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), name);
            int blockAlign = channels * bits / 8, data = rate * blockAlign; // one second of silence
            using (var w = new BinaryWriter(File.Create(path)))
            {
                // The char[] writes go out as one byte per ASCII letter, using BinaryWriter's
                // default UTF-8 encoding.
                w.Write("RIFF".ToCharArray()); w.Write(36 + data); w.Write("WAVE".ToCharArray());
                // fmt chunk: size 16, format 1 for PCM, then the channel count and sample rate.
                w.Write("fmt ".ToCharArray()); w.Write(16); w.Write((short)1); w.Write(channels); w.Write(rate);
                // Byte rate, block align and bits per sample complete the fmt chunk.
                w.Write(rate * blockAlign); w.Write((short)blockAlign); w.Write(bits);
                w.Write("data".ToCharArray()); w.Write(data); w.Write(new byte[data]);
            }
            return path;
        }

        /// <summary>
        /// Only the first case, mono 16-bit 8000 Hz, is expected to pass. Each of the other cases
        /// changes one or more of channels, rate or bits.
        /// </summary>
        [Theory]
        [InlineData(1, 8000, 16, true)]
        [InlineData(2, 44100, 16, false)]
        [InlineData(1, 44100, 16, false)]
        [InlineData(1, 8000, 8, false)]
        public void UserSoundFileCheckAcceptsOnlyMono16Bit8kHz(short channels, int rate, short bits, bool accepted)
        {
            bool over = false;
            // Each case writes its own file name, so cases do not overwrite each other's files.
            string path = Wav("s" + channels + "-" + rate + "-" + bits + ".wav", channels, rate, bits);
            Assert.Equal(accepted, SSCommon.WavFileCheck(path, "IX-MV7", ref over));
        }

        [Fact]
        public void IxMvGroupListSaveStoresTheMembers()
        {
            // A two-station system; the finally block loads the shared system back.
            m_Fx.CreateSystem("GroupMv", "txtIxmv", "1", "txtIxdv", "1");
            try
            {
                string mv = NumberOf("IX-MV"), dv = NumberOf("IX-DV");
                MainDataList.TerminalBaseList[dv].TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.15"; // a member needs its address
                Ui.Run(() =>
                {
                    var grid = ((ListGroupCreate)m_Fx.OpenListScreen("SI_CALL_GROUP_INFO")).gdBase;
                    int row = ProgramFixture.RowOf(grid, mv);
                    // Group 1 gets the number 01 and the name Zone1.
                    ProgramFixture.EditCell(grid, row, grid.Cols["SI_CALL_GROUP_INFO_NO_1"].Index, "01");
                    ProgramFixture.EditCell(grid, row, grid.Cols["SI_CALL_GROUP_INFO_NAME_1"].Index, "Zone1");
                    // The member column for dv is found by prefix, since its full name continues
                    // after the station number.
                    ProgramFixture.EditCell(grid, row, grid.Cols.Cast<Column>().First(col => col.Name.StartsWith("SI_CALL_GROUP_VER3_" + dv)).Index, "U");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // As Station View stores an IX master's members: the member's table and its group numbers
                Assert.Equal("Tbl" + dv + "&&&01", WithDb(c => SSCommon.DBDataRead(c, mv, "SI_UNI_SET_CALL_GROUP_ORG")));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void IxMvAllPageListSaveKeepsTheStationViewDestinationsItShows()
        {
            // A four-station system; the finally block loads the shared system back.
            m_Fx.CreateSystem("IxMvPage", "txtIxmv7", "3", "txtIxmv", "1");
            try
            {
                string no = NumberOf("IX-MV");
                // Destinations 0001 and 0002 as Station View stores them for an IX station; the template's PA_ALL_PAGING_DST stays empty
                Assert.Equal(1, WithDb(c => Store(c, no, "CA_ALL_PAGING_DST", "Tbl0001&&&Tbl0002")));
                // Reloaded so the list reads the seeded destinations.
                m_Fx.LoadSystem("IxMvPage");
                foreach (string dst in new[] { "0001", "0002", "0003" }) // destinations need their addresses
                    MainDataList.TerminalBaseList[dst].TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.1" + dst.Substring(3);
                Ui.Run(() =>
                {
                    using (var scr = WithDb(c => new ListAllPaging(c) { MdiParent = m_Fx.MainForm }))
                    {
                        var h = scr.Handle;
                        var grid = scr.gdBase;
                        // Only 0003 is ticked in the list.
                        int row = ProgramFixture.RowOf(grid, no), col = grid.Cols["PA_ALL_PAGING_DST_0003"].Index;
                        grid.SetCellCheck(row, col, CheckEnum.Checked);
                        Priv.Call(scr, "gdBase_AfterEdit", grid, new RowColEventArgs(row, col));
                        string msg = string.Empty;
                        Assert.True(WithDb(c => scr.IsSaveAllPaging(c, ref msg)), msg);
                    }
                });
                // The two destinations set in Station View are kept, and 0003 is appended after
                // them.
                Assert.Equal("Tbl0001&&&Tbl0002&&&Tbl0003", WithDb(c => SSCommon.DBDataRead(c, no, "CA_ALL_PAGING_DST")));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void IxMvIncomingCallListPickIsStoredInCaCallTone()
        {
            // A two-station system; the finally block loads the shared system back.
            m_Fx.CreateSystem("MvCallTone", "txtIxmv7", "1", "txtIxmv", "1");
            try
            {
                string mv = NumberOf("IX-MV"), mv7 = NumberOf("IX-MV7");
                Ui.Run(() =>
                {
                    var grid = ((ListCallToneRegist)m_Fx.OpenListScreen("CA_AUTO_ANSWER")).gdBase;
                    // Tone columns are named after the calling station's number. Tone 7 is picked
                    // for calls from mv7 on the mv row.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, mv), grid.Cols["CA_RING_TONE_KIND_CALL_USUALLY_NO_" + mv7].Index, "Tone 7");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // the call tone of the IX-MV7 as Station View stores it: its table with the tone name, and the tone number
                Assert.Equal(new[] { "Tbl" + mv7 + "&&&Tone 7", "Tbl" + mv7 + "&&&7" }, WithDb(c => new[] { "CA_CALL_TONE", "CA_CALL_TONE_VER2" }.Select(k => SSCommon.DBDataRead(c, mv, k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        /// <summary>
        /// The ringing count is saved as 3, while the custom ringing tone is shown as chime and
        /// stays 12&amp;&amp;&amp;001.
        /// </summary>
        [Fact]
        public void IncomingCallListRingingCountSaveKeepsTheCustomRingingTone()
        {
            // the ringing count saved as 3, the ringing tone kept
            Assert.Equal(new[] { "chime", "3", "12&&&001" }, SaveBesideACustomSound("RingSound", "CA_RINGING_TONE_VER3",
                () => ((ListCallToneRegist)m_Fx.OpenListScreen("CA_AUTO_ANSWER")).gdBase, "CA_RINGING_COUNT", "3"));
        }

        [Fact]
        public void IxMvCommunicationListSaveKeepsTheMaximumCallTime()
        {
            m_Fx.CreateSystem("IxMvTime", "txtIxmv", "1");
            try
            {
                string no = NumberOf("IX-MV");
                Assert.Equal(1, WithDb(c => Store(c, no, "DS_MAX_CALL_TIME", "60"))); // 60 sec, as a save of the time stores it
                m_Fx.LoadSystem("IxMvTime");
                Ui.Run(() =>
                {
                    var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("DS_MAX_CALL_TIME"), "gdSysConf");
                    // Only Press-to-Talk is edited.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, no), grid.Cols["DS_CONTINUOUS_PRESSTALK"].Index, "Enable");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Enable is stored as 1, and the seeded 60 is still there.
                Assert.Equal(new[] { "1", "60" }, WithDb(c => new[] { "DS_CONTINUOUS_PRESSTALK", "DS_MAX_CALL_TIME" }.Select(k => SSCommon.DBDataRead(c, no, k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void CallSettingsCopiedFromOneStationAndPastedOnAnotherAreSavedInTheirOwnColumns()
        {
            Ui.Run(() =>
            {
                var scr = (ListCallSend)m_Fx.OpenListScreen("CA_RING_CONF_TONE");
                var grid = scr.gdBase;
                int from = ProgramFixture.RowOf(grid, "0001"), to = ProgramFixture.RowOf(grid, "0002");
                int mode = grid.Cols["CA_CALL_MODE"].Index, respond = grid.Cols["CA_CALL_RESPEN_FUNC"].Index;
                // 0001's response function is set first, so the copied range carries a value that
                // differs from 0002's.
                ProgramFixture.EditCell(grid, from, respond, "Enable");
                grid.Select(from, mode, from, respond); // the call mode (a list per row) and the response function
                // Ctrl+C through the screen's KeyDown handler copies the selected range, from the
                // mode column to the response column.
                Priv.Call(scr, "gdBase_KeyDown", grid, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C));
                // Only the first cell on 0002 is selected, as the paste anchor.
                grid.Select(to, mode);
                Priv.Call(scr, "gdBase_KeyDown", grid, new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V));
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // The value copied from 0001's response column must land in 0002's response column and
            // be stored as 1.
            Assert.Equal("1", WithDb(c => SSCommon.DBDataRead(c, "0002", "CA_CALL_RESPEN_FUNC"))); // Enable
        }

        [Fact]
        public void NewIxGroupRenumberedOnAnotherPageKeepsItsMembers()
        {
            // A three-station system; the finally block restores the page size and loads the
            // shared system back.
            m_Fx.CreateSystem("GroupRenumber", "txtIxmv7", "3");
            int interval = MainDataList.SupportData.iCols_interval_Contact_Group;
            MainDataList.SupportData.iCols_interval_Contact_Group = 2; // stations 0001-0002 on page 1, 0003 on page 2
            try
            {
                foreach (string no in new[] { "0002", "0003" }) // members need their addresses
                    MainDataList.TerminalBaseList[no].TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.1" + no.Substring(3);
                Ui.Run(() =>
                {
                    var scr = (ListGroupCreate)m_Fx.OpenListScreen("SI_CALL_GROUP_INFO");
                    // Moves to page 2 first. WithDb gives ColNext its connection and takes 0 as
                    // the result.
                    WithDb(c => { scr.ColNext(c); return 0; });
                    int row = ProgramFixture.RowOf(scr.gdBase, "0001");
                    ProgramFixture.EditCell(scr.gdBase, row, scr.gdBase.Cols["SI_CALL_GROUP_INFO_NO_1"].Index, "01");
                    ProgramFixture.EditCell(scr.gdBase, row, scr.gdBase.Cols["SI_CALL_GROUP_INFO_NAME_1"].Index, "Zone1");
                    // 0003 joins the new group 01 from page 2.
                    ProgramFixture.EditCell(scr.gdBase, row, scr.gdBase.Cols.Cast<Column>().First(col => col.Name.StartsWith("SI_CALL_GROUP_VER3_0003")).Index, "U");
                    // Saved while page 2 is shown.
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    // Back to page 1.
                    WithDb(c => { scr.ColPrev(c); return 0; });
                    // The row is looked up again after the page change instead of reusing the old
                    // index.
                    row = ProgramFixture.RowOf(scr.gdBase, "0001");
                    // The group is renumbered to 02 on page 1, where 0003 is not shown.
                    ProgramFixture.EditCell(scr.gdBase, row, scr.gdBase.Cols["SI_CALL_GROUP_INFO_NO_1"].Index, "02");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                // 02 with member Tbl0003 kept: the renumber on page 1 did not drop the member
                // added on page 2.
                Assert.Equal("02&&&Tbl0003&&&1&&&0", WithDb(c => SSCommon.DBDataRead(c, "0001", "SI_CALL_GROUP_COM_MODE")));
            }
            finally
            {
                MainDataList.SupportData.iCols_interval_Contact_Group = interval;
                m_Fx.LoadSystem(SystemName);
            }
        }

        [Fact]
        public void SpeedDialDeviceListCopiedAndPastedWithTheGridMenuKeepsItsStation()
        {
            m_Fx.CreateSystem("DialPaste", "txtIxmv7", "2", "txtIxdv", "1");
            try
            {
                string dv = NumberOf("IX-DV");
                // The two other stations, sorted, so mv7[0] is the one copied from and mv7[1] the
                // one pasted onto.
                string[] mv7 = MainDataList.TerminalBaseList.Keys.Where(k => k != dv).OrderBy(k => k).ToArray();
                // the first IX-MV7's button 1 lists the door station, as a save of the list stores it
                Assert.Equal(1, WithDb(c => Store(c, mv7[0], "DS_SPEEDDIAL_BTN_1_DEVICE_LIST", "Tbl" + dv)));
                // Reloaded so the list reads the seeded device list.
                m_Fx.LoadSystem("DialPaste");
                object pasted = null;
                Ui.Run(() =>
                {
                    var grid = ((ListSpeedDialBtn)m_Fx.OpenListScreen("DS_SPEEDDIAL_BTN_1_MODE")).gdBase;
                    int col = grid.Cols["DS_SPEEDDIAL_BTN_1_DEVICE_LIST"].Index;
                    grid.Select(ProgramFixture.RowOf(grid, mv7[0]), col);
                    grid.ContextMenuStrip.Items[0].PerformClick(); // Copy
                    grid.Select(ProgramFixture.RowOf(grid, mv7[1]), col);
                    grid.ContextMenuStrip.Items[1].PerformClick(); // Paste
                    // The station list is held in the cell's UserData, not in its text.
                    pasted = grid.GetUserData(ProgramFixture.RowOf(grid, mv7[1]), col);
                });
                // as yields null for any other type, which fails the comparison.
                Assert.Equal(new[] { dv }, pasted as System.Collections.Generic.List<string>);
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void UnlockScreenRefreshKeepsEachStationsLeaveSettingOnItsRow()
        {
            m_Fx.CreateSystem("UnlockLeave", "txtIxrs", "2");
            try
            {
                // Sorted, so rs[0] and rs[1] follow station number order.
                string[] rs = MainDataList.TerminalBaseList.Keys.OrderBy(k => k).ToArray();
                // the first IX-RS has no stored leave setting, the second one leave setting 1
                Assert.Equal(1, WithDb(c =>
                {
                    // Removes the key from the first station's table, so its row has no stored
                    // leave setting.
                    using (var cmd = new SQLiteCommand("DELETE FROM Tbl" + rs[0] + " WHERE KEYNAME = @key", c))
                    {
                        cmd.Parameters.AddWithValue("@key", "DS_UNLOCK_LEAVE");
                        cmd.ExecuteNonQuery();
                    }
                    // Store reports 1 for its single pair, and that count becomes the lambda's
                    // result.
                    return Store(c, rs[1], "DS_UNLOCK_LEAVE", "1");
                }));
                m_Fx.LoadSystem("UnlockLeave");
                object leave = null;
                Ui.Run(() =>
                {
                    var scr = (ListUnlockSetting)m_Fx.OpenListScreen("DS_UNLOCK_OPERATION_GROUP1");
                    WithDb(c => { m_Fx.MainForm.RefreshTerminalBaseGridRowsDisp(c); return 0; }); // as a page button's refresh
                    leave = scr.gdBase.GetData(ProgramFixture.RowOf(scr.gdBase, rs[1]), "DS_UNLOCK_LEAVE");
                });
                // The second station's row still shows 1 after the refresh. The missing value on
                // the first row does not shift it.
                Assert.Equal("1", Convert.ToString(leave));
            }
            finally { m_Fx.LoadSystem(SystemName); }
        }

        [Fact]
        public void ServerCertificatePickedOnTheSslCertificateListIsSaved()
        {
            // Cleared first, so a 1 after the save can only come from this save.
            Assert.Equal(1, WithDb(c => Store(c, "0002", "BI_SET_FROM_SUPPORTSOFT", "")));
            string cert = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "lobby.crt");
            // A certificate file containing only the begin and end lines.
            File.WriteAllText(cert, "-----BEGIN CERTIFICATE-----\n-----END CERTIFICATE-----\n");
            Ui.Run(() =>
            {
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.OpenListScreen("FU_HTTPS_SERVER_CERTIFICATE_NAME"), "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0002");
                // as the server certificate button does once its file is picked
                Priv.Call(grid, "CellEditable", row, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_NAME"].Index, "lobby.crt");
                grid.SetData(row, "FU_HTTPS_SERVER_CERTIFICATE_NAME", "lobby.crt");
                Priv.Call(grid, "CellEditable", row, grid.Cols["FU_HTTPS_SERVER_CERTIFICATE_FILE"].Index, cert);
                grid.SetData(row, "FU_HTTPS_SERVER_CERTIFICATE_FILE", cert);
                // EDIT_ROW and the global edit flag are set directly, so the save handles the row
                // as changed.
                grid.SetData(row, "EDIT_ROW", true);
                SSCommon.g_EditFlag = true;
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // the station's row is stored as saved, as a save on any other list stores it
            Assert.Equal("1", WithDb(c => SSCommon.DBDataRead(c, "0002", "BI_SET_FROM_SUPPORTSOFT")));
        }
    }
}
