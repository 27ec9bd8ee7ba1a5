/*
 * Exercises station settings end to end. Values are written to the database and to a setting file,
 * then read back through the program's own file parser. Alternatively they are exported to a fresh
 * folder, edited and loaded through the load screen, which is driven by reflection. ExportedFile
 * and Load work as a pair: the first produces a file with a chosen node number and device name,
 * and the second feeds it to the screen for one station and returns the status the grid shows.
 * InNewSystem switches to a freshly created system for tests that need particular station types,
 * and always switches back so other tests keep the fixture's system.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using System.Windows.Forms;
using Xunit;
using static SupportTool.Tests.ProgramFixture;

namespace SupportTool.Tests
{
    /// <summary>Station settings: saving (database + setting file) and loading a setting file from disk.</summary>
    [Collection("Program")]
    public class SettingsTests
    {
        /// <summary>
        /// Shared fixture of the "Program" collection; the constructor makes sure its system exists
        /// before each test runs.
        /// </summary>
        private readonly ProgramFixture m_Fx;
        public SettingsTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Parses the file at path with the program's setting-file reader into a fresh list, fails
        /// the test if parsing fails, and returns the value stored under key.
        /// </summary>
        private static string FileValue(string path, string key)
        {
            var tb = new TerminalBaseDataList();
            string[] lines = null;
            Assert.True(SSCommon.IsSettingBaseDataRead(path, ref tb, ref lines, true));
            return SSCommon.TBDataListRead(tb, key);
        }

        [Fact]
        public void SavedStationAddressIsStoredAndReadBackFromItsSettingFile()
        {
            // WithDb hands the lambda a database connection and returns its result, here the path
            // of the file just written for station 0002.
            string path = WithDb(c =>
            {
                // The address is written first, so both the database read below and the setting
                // file written next carry it.
                Assert.True(SSCommon.WriteSettingFileIP(c, "0002", "192.168.1.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                Assert.Equal("192.168.1.12", SSCommon.DBDataRead(c, "0002", "NE_IPV4_SRC_ADDR"));
                SSCommon.WriteSettingFile(c, "0002", true);
                // After WriteSettingFile the in-memory station list holds the written file's path
                // under LoadDirectory, which is how the test finds the file on disk.
                return SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0002"], "LoadDirectory");
            });
            Assert.Equal("192.168.1.12", FileValue(path, "NE_IPV4_SRC_ADDR"));
            // The node number in the file must be the station's own, the value the load screen
            // later checks against.
            Assert.Equal("0002", FileValue(path, "BI_NODE_NO"));
        }

        /// <summary>Exports station <paramref name="from"/>'s setting file to a folder of its own, with one line changed.</summary>
        private string ExportedFile(string nodeNo, string name, string from = "0003")
        {
            // Writes the source station's current settings to its setting file and takes that
            // file's path from the in-memory list.
            string src = WithDb(c =>
            {
                SSCommon.WriteSettingFile(c, from, true);
                return SSCommon.TBDataListRead(MainDataList.TerminalBaseList[from], "LoadDirectory");
            });
            // A folder named with a fresh GUID beside the data folder, so each call gets its own
            // copy and no earlier export is overwritten.
            string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "load-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Backslashes become slashes before taking the file name, so the name is cut after the
            // last separator of either kind; the copy keeps the source's file name.
            string dst = Path.Combine(dir, Path.GetFileName(src.Replace('\\', '/')));
            // Every line is copied unchanged except the device name and node number lines, whose
            // values are replaced and quoted; for example ExportedFile("0001", "Wrong") turns
            // station 0003's file into one that claims to be station 0001.
            File.WriteAllLines(dst, File.ReadAllLines(src).Select(l =>
                l.StartsWith("BI_DEVICE_NAME=") ? "BI_DEVICE_NAME=\"" + name + "\"" :
                l.StartsWith("BI_NODE_NO=") ? "BI_NODE_NO=\"" + nodeNo + "\"" : l));
            return dst;
        }

        /// <summary>
        /// Drives the load screen as a user would for one station and returns the text of grid
        /// column 5 of its row after the load, which the tests compare with the finished and
        /// failure labels.
        /// </summary>
        private string Load(string file, string nodeNo = "0003")
        {
            string status = null;
            Ui.Run(() =>
            {
                using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                {
                    var grid = Priv.Get<C1.Win.C1FlexGrid.C1FlexGrid>(scr, "m_Grid");
                    // Row 0 is the header, so the search starts at row 1 and matches the node
                    // number in column 1; First throws if the station has no row.
                    grid.Row = Enumerable.Range(1, grid.Rows.Count - 1).First(r => Convert.ToString(grid.GetData(r, 1)) == nodeNo);
                    // The private selection fields are set to the same station and row as the
                    // grid, so the screen's selection agrees with the row whose status is read
                    // afterwards.
                    typeof(ListSettingFileLoad).GetField("m_SelectDevice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(scr, nodeNo);
                    typeof(ListSettingFileLoad).GetField("m_SelectRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(scr, grid.Row);
                    Priv.SetText(scr, "txtReference", file);
                    Priv.Call(scr, "btnLoadStart_Click");
                    // Read inside the using block, before the screen is disposed.
                    status = Convert.ToString(grid.GetData(grid.Row, 5));
                }
            });
            return status;
        }

        [Fact]
        public void SettingFileLoadImportsTheFileIntoTheStation()
        {
            string status = Load(ExportedFile("0003", "Imported"));
            Assert.Equal(SSConstLanguage.LanguageData.StGridFin, status);
            // The import must reach both the database and the in-memory station list.
            Assert.Equal("Imported", WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME")));
            Assert.Equal("Imported", SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0003"], "BI_DEVICE_NAME"));
        }

        [Fact]
        public void SettingFileLoadRefusesAFileOfAnotherStation()
        {
            // The device name before the refused load, compared afterwards to show nothing was
            // written.
            string before = WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME"));
            string status = Load(ExportedFile("0001", "Wrong"));
            Assert.Equal(SSConstLanguage.LanguageData.StGridFailure, status);
            Assert.Equal(before, WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME")));
            // Ui.Boxes collects the message boxes shown; the mismatch message must be among them.
            Assert.Contains(MessageCommon.MsgErrFileLoadNotConsistency, Ui.Boxes);
        }

        /// <summary>
        /// Runs <paramref name="body"/> in a new system made by the New System wizard's OK with the given station counts
        /// (count box, count, ...), then loads the fixture's system again.
        /// </summary>
        private void InNewSystem(string name, Action body, params string[] counts)
        {
            // The counts come in pairs of a count box name and a number, as at the test call
            // sites.
            m_Fx.CreateSystem(name, counts);
            // The finally block reloads the fixture's system even when the body's assertions fail.
            try { body(); }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        [Fact]
        public void SettingFileLoadIntoAnIxMvWithAddressBookEntriesListsTheNewFile()
        {
            // 0003 is the IX-MV; its address book holds the two IX-MV7.
            InNewSystem("MvLoad", () =>
            {
                string file = ExportedFile("0003", "Loaded");
                // The export must already carry an address-book entry, so the load exercises a
                // file that has one.
                Assert.Contains(File.ReadAllLines(file), l => l.StartsWith("SI_ADDRESS_BOOK=\"0001&&&"));
                string status = Load(file);
                // The confirmation is the only message box shown, so the load raised no warning or
                // error.
                Assert.Equal(new[] { MessageCommon.MsgConfFileLoad }, Ui.Boxes);
                Assert.Equal(SSConstLanguage.LanguageData.StGridFin, status);
                // The loaded file's name, taken from the path the station now records, must appear
                // in the system's setting file list.
                string loaded = Path.GetFileName(SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0003"], "LoadDirectory").Replace('\\', '/'));
                Assert.Contains(loaded, File.ReadAllLines(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt"));
            }, "txtIxmv7", "2", "txtIxmv", "1");
        }

        [Fact]
        public void IxDaDoorStationCallGroup10ShowsItsCallDestinations()
        {
            // 0002 is the IX-DA; its group 10 (CA_DP_CALL_DST) calls the IX-MV7 0001.
            InNewSystem("DaGroup", () =>
            {
                string cell = null;
                Ui.Run(() =>
                {
                    m_Fx.OpenListScreen("CA_DP_CONTACT_GROUP01_VER3");
                    m_Fx.MainForm.m_SelLinkPanel.cmbBox1.SelectedIndex = 9; // Group 10
                    var grid = ((ListDoorphoneContactGroup)m_Fx.MainForm.MdiChildren[0]).gdBase;
                    // The destination column is found by its name prefix for group 10 and station
                    // 0001, and the cell must hold "1".
                    cell = Convert.ToString(grid.GetData(ProgramFixture.RowOf(grid, "0002"), grid.Cols.Cast<C1.Win.C1FlexGrid.Column>().First(c => c.Name.StartsWith("CA_DP_CONTACT_GROUP10_VER3_0001")).Index));
                });
                Assert.Equal("1", cell);
            }, "txtIxmv7", "1", "txtIxda", "1");
        }

        [Fact]
        public void IxDaNtpFlagSavedOnEitherScreenIsStoredInBothFlags()
        {
            // Reads both NTP flags of station 0002 from the database in a fixed order, so each
            // save can be checked against both at once.
            Func<string[]> flags = () => WithDb(c => new[] { SSCommon.DBDataRead(c, "0002", "NE_NTP_USE_FLAG"), SSCommon.DBDataRead(c, "0002", "BI_NTP_USE_FLAG") });
            InNewSystem("DaNtp", () =>
            {
                Ui.Run(() =>
                {
                    // Station View of the IX-DA 0002, opened as the Station View does: its data read first.
                    SSCommon.g_TerminalNumber = "0002";
                    // A fresh settings list is initialised, filled from the database for 0002, and
                    // published as the current station's data before the screen is created.
                    var data = new TerminalDataList();
                    SSCommon.SettingDataInit(ref data);
                    WithDb(c => SSCommon.IsDBDataAllRead(c, "0002", ref data, false, null));
                    MainDataList.TerminalList = data;
                    var ne = new NetworkSetting();
                    m_Fx.MainForm.SwitchShowChildForm(ne, SSConst.MainPanel.NotList);
                    SSCommon.g_ControlUpdateValue = true;
                    var ip = Priv.Get<IpAddressSetting>(ne, "m_IpAddress");
                    // An address is filled into the screen's IP fields before the NTP option is
                    // switched on and the main update handler saves the screen.
                    ip.txtIpAddress41.Text = "192"; ip.txtIpAddress42.Text = "168"; ip.txtIpAddress43.Text = "0"; ip.txtIpAddress44.Text = "12";
                    Priv.Get<NTP>(ne, "m_Ntp").rbNtpServerUseYes.Checked = true;
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                // Saving from the station screen sets both flags to "1".
                Assert.Equal(new[] { "1", "1" }, flags());
                Ui.Run(() =>
                {
                    m_Fx.OpenListScreen("NE_NTP_USE_FLAG");
                    var grid = (C1.Win.C1FlexGrid.C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                    int row = ProgramFixture.RowOf(grid, "0002"), col = grid.Cols["NE_NTP_USE_FLAG"].Index;
                    // Without this call the grid would not count the row as changed, and the
                    // update would save nothing.
                    Priv.Call(grid, "CellEditable", row, col, "2"); // marks the row edited, as the grid's edit does
                    grid.SetData(row, col, 2);
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                // A value of 2 saved from the list screen must likewise land in both flags.
                Assert.Equal(new[] { "2", "2" }, flags());
            }, "txtIxmv7", "1", "txtIxda", "1");
        }

        [Fact]
        public void EmergencyCallPickSavedFromTheListViewIsStored()
        {
            // 0001 is the IXW-MA, 0002 the IX-SPMIC, given an address as the IP allocation would.
            InNewSystem("Emg", () =>
            {
                // Set only in memory, before the list screen opens.
                MainDataList.TerminalBaseList["0002"].TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.12";
                string shown = null;
                Ui.Run(() =>
                {
                    m_Fx.OpenListScreen("FU_TOILET_NOTICE_1_NAME");
                    m_Fx.MainForm.m_SelLinkPanel.cmbBox1.SelectedIndex = 1; // Input 2
                    var grid = (C1.Win.C1FlexGrid.C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                    // The pick goes into slot 05 of input 2, both as an edit and as the cell
                    // value, and is then saved.
                    Priv.Call(grid, "CellEditable", ProgramFixture.RowOf(grid, "0001"), grid.Cols["FU_TOILET_CONTACT_INPUT2_SET_NAME_05"].Index, "0002"); // as the select button's pick
                    grid.SetData(ProgramFixture.RowOf(grid, "0001"), "FU_TOILET_CONTACT_INPUT2_SET_NAME_05", "0002");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    // The screen is opened again, so the shown value comes from what was saved and
                    // not from the edited grid.
                    m_Fx.OpenListScreen("FU_TOILET_NOTICE_1_NAME");
                    m_Fx.MainForm.m_SelLinkPanel.cmbBox1.SelectedIndex = 1;
                    grid = (C1.Win.C1FlexGrid.C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                    shown = Convert.ToString(grid.GetData(ProgramFixture.RowOf(grid, "0001"), "FU_TOILET_CONTACT_INPUT2_SET_NAME_01"));
                });
                // The database keeps the pick as the picked station's table name, not its number.
                Assert.Equal("Tbl0002", WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_TOILET_CONTACT_INPUT2_SET")));
                Assert.Equal("0002", shown); // the stored slots are packed, so the pick comes back in the first
            }, "txtIxwma", "1", "txtIxspmic", "1");
        }

        [Fact]
        public void EmergencyCallPickInALoadedSettingFileIsKept()
        {
            // 0001 is the IXW-MA; its Emergency Call input 1 picks the IX-SPMIC 0002, whose address the file line holds.
            InNewSystem("EmgLoad", () =>
            {
                // The address is written for 0002 and the pick is stored as a table name for 0001.
                WithDb(c =>
                {
                    Assert.True(SSCommon.WriteSettingFileIP(c, "0002", "127.0.0.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                    return ProgramFixture.Store(c, "0001", "FU_TOILET_CONTACT_INPUT1_SET", "Tbl0002"); // as the List View save stores the pick
                });
                string file = ExportedFile("0001", "Loaded", "0001");
                // In the exported file the pick appears as the picked station's address instead of
                // its table name.
                Assert.Contains("FU_TOILET_CONTACT_INPUT1_SET=\"127.0.0.12&&&\"", File.ReadAllLines(file));
                Assert.Equal(SSConstLanguage.LanguageData.StGridFin, Load(file, "0001"));
                // After loading, the address has been turned back into the table name the database
                // held before.
                Assert.Equal("Tbl0002", WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_TOILET_CONTACT_INPUT1_SET")));
            }, "txtIxwma", "1", "txtIxspmic", "1");
        }

        [Fact]
        public void EmergencyCallStationPicksInLoadedSettingFilesAreKept()
        {
            // 0001 is the IXW-MA (notice destination: the IX-SPMIC 0002), 0002 the IX-SPMIC (linked station and indicator: 0001).
            InNewSystem("EmgPicks", () =>
            {
                // Each entry is station, key and stored value; the values carry table names, some
                // after a leading field.
                var picks = new[] { new[] { "0001", "FU_TOILET_NOTICE_2_SET", "Tbl0002" }, new[] { "0002", "FU_TOILET_CONNECTED", "2&&&Tbl0001" }, new[] { "0002", "FU_TOILET_DISPLAY_SET1", "3&&&Tbl0001" } };
                WithDb(c =>
                {
                    Assert.True(SSCommon.WriteSettingFileIP(c, "0001", "127.0.0.11", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                    Assert.True(SSCommon.WriteSettingFileIP(c, "0002", "127.0.0.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                    // Store's results are summed only so the lambda returns a value for WithDb.
                    return picks.Sum(p => ProgramFixture.Store(c, p[0], p[1], p[2])); // as a save stores the picks
                });
                foreach (var no in new[] { "0001", "0002" })
                    Assert.Equal(SSConstLanguage.LanguageData.StGridFin, Load(ExportedFile(no, "Loaded", no), no));
                // Every pick must read back exactly as stored, in the array's order.
                Assert.Equal(picks.Select(p => p[2]), picks.Select(p => WithDb(c => SSCommon.DBDataRead(c, p[0], p[1]))));
            }, "txtIxwma", "1", "txtIxspmic", "1");
        }
    }
}
