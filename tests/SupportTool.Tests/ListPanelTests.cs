/*
 * Drives the list screens' bottom panel and the settings-file load screen against the fixture's
 * main form and database. Each test opens a child screen through the main form's
 * SwitchShowChildForm, presses panel buttons or calls the screen's own save, then reads back
 * global offsets, grid cells or stored rows. Shared static state, such as the SSCommon row and
 * column offsets and edit flag and the page sizes in MainDataList.SupportData, is set before a
 * test and restored in finally blocks. The camera tests chain together: RegisterOnly empties the
 * camera lists and registers cameras, the address screen links stations to them, and LinkedCameras
 * reads the links back from the station's address book.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>The panel under the list screens (paging, camera registration) and the Load Setting File grid.</summary>
    [Collection("Program")]
    public class ListPanelTests
    {
        /// <summary>
        /// Fixture shared through the "Program" collection. xUnit runs that collection's tests one
        /// at a time, and these tests depend on that because they change SSCommon globals and
        /// MainDataList settings that the whole program reads.
        /// </summary>
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so EnsureSystem is called
        /// before each test.
        /// </summary>
        public ListPanelTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>Opens a list screen with its panel as the menus do, runs <paramref name="act"/>, then closes it.</summary>
        private void OnScreen(Func<SQLiteConnection, ChildDisplay> screen, SSConst.MainPanel mode, Action<Parent> act)
        {
            Ui.Run(() =>
            {
                Parent p = m_Fx.MainForm;
                // The connection goes to the screen factory and stays open for the whole of act,
                // so a screen that reads or saves through it during act still has it. It is closed
                // only in finally.
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try
                {
                    // Cleared before the switch so that an edit flag left set by an earlier test
                    // does not carry into this screen.
                    SSCommon.g_EditFlag = false;
                    // Builds the screen with the open connection and shows it in the given panel
                    // mode. The tests then reach the screen as MdiChildren[0] and its panel as
                    // m_SelListPanel.
                    p.SwitchShowChildForm(screen(c), mode);
                    act(p);
                }
                finally
                {
                    // Runs even when an assertion inside act fails, so the connection is not left
                    // open for the next test.
                    SQLCommon.CloseDataBese(ref c);
                    // Every child is disposed so that the next OnScreen finds its own screen at
                    // MdiChildren[0]. MdiChildren returns an array, so disposing forms inside the
                    // loop does not disturb the iteration.
                    foreach (Form f in p.MdiChildren) f.Dispose();
                }
            });
        }

        /// <summary>
        /// Raises a button's click through its OnClick method by name, so the handlers attached to
        /// Click run as they would for a mouse click.
        /// </summary>
        private static void Click(Control button) => Priv.Call(button, "OnClick", EventArgs.Empty);

        [Fact]
        public void PanelPagesRowsBackAndColumnsOnAndBack()
        {
            SupportSoftData sd = MainDataList.SupportData;
            // Both page sizes are saved and then set to 1, so one Next press moves by one row or
            // one column. Starting from offset 0, the trace is Next to 1, then Prev back to 0.
            int rows = sd.iTerminal_Disp_interval, cols = sd.iCols_interval_Address_Create;
            sd.iTerminal_Disp_interval = 1;
            sd.iCols_interval_Address_Create = 1;
            try
            {
                // Reset before opening, because the panel's row buttons move this global offset
                // and an earlier test may have left it elsewhere.
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_NextSelectTag = "PA";
                SSCommon.g_NextSelectName = "PA_ALL_PAGING_DST";
                OnScreen(c => new ListAllPaging(c), SSConst.MainPanel.ListAllPaging, p =>
                {
                    BasePanel b = p.m_SelListPanel.m_BasePanel;
                    Click(b.btnButtonRowsNext);
                    Assert.Equal(1, SSCommon.g_TerminalDispRowsOffset);
                    Click(b.btnButtonRowsPrev);
                    Assert.Equal(0, SSCommon.g_TerminalDispRowsOffset);
                    // Back at offset 0, the current terminal number is the first station, 0001.
                    Assert.Equal("0001", SSCommon.g_TerminalNumber);
                });

                // Both offsets are reset again before the second screen, which pages through
                // columns instead of rows.
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
                OnScreen(c => new ListAddressCreate(c), SSConst.MainPanel.IPTermAddressCreate, p =>
                {
                    BasePanel b = p.m_SelListPanel.m_BasePanel;
                    BaseGrid grid = ((ListAddressCreate)p.MdiChildren[0]).gdBase;
                    // Cell (1, 5) is read again after each press. With one column per page it
                    // shows station 0001 on the first page and 0002 after Next.
                    Func<string> firstColumnStation = () => Convert.ToString(grid.GetData(1, 5));
                    Assert.Equal("0001", firstColumnStation());
                    Click(b.btnButtonColsNext);
                    Assert.Equal("0002", firstColumnStation());
                    // Prev becomes enabled once the column offset has moved off the first page.
                    Assert.True(b.btnButtonColsPrev.Enabled);
                    Click(b.btnButtonColsPrev);
                    Assert.Equal("0001", firstColumnStation());
                });
            }
            finally
            {
                // Restored in finally so that a failing assertion does not leave one-row,
                // one-column pages or moved offsets for later tests.
                sd.iTerminal_Disp_interval = rows;
                sd.iCols_interval_Address_Create = cols;
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
            }
        }

        [Fact]
        public void CameraRegisteredFromNetworkCameraAddressesIsSavedWithItsProfiles()
        {
            const string address = "127.0.0.20";
            OnScreen(c => new ListNetworkCameraAddressCreate(c), SSConst.MainPanel.Camera, p =>
            {
                // Network Camera Addresses -> Registered Network Cameras
                Click(Priv.Get<Button>(p.m_SelListPanel, "btnButton1"));
                // The first btnButton1 press replaces the address screen with the
                // registered-camera screen. The type check fails the test if any other form is now
                // the first child.
                var screen = Assert.IsType<ListRegisteredNetworkCamera>(p.MdiChildren[0]);
                // Reading Handle forces the screen's window handle to be created before any Invoke
                // is made on it.
                var h = screen.Handle; // the save reports progress through Invoke, as on the shown screen

                // The dialog's Get is answered by the station through the selected station; here its answer is put in place.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // Polls every 100 ms and does nothing until the dialog exists and is visible.
                    // The first tick that finds it stops the timer, so the dialog is filled only
                    // once.
                    var dlg = Application.OpenForms.OfType<NetworkCameraSearchRegistration>().FirstOrDefault();
                    if (dlg == null || !dlg.Visible) return;
                    timer.Stop();
                    // The four private fields are filled under the same address key: the videos
                    // found, the account, a checked list row whose key and text are the address,
                    // and the chosen video. The dialog's OK then sees one camera with one stream.
                    Priv.Get<Dictionary<string, List<string>>>(dlg, "m_VideoList")[address] = new List<string> { "rtsp://127.0.0.20/live" };
                    Priv.Get<Dictionary<string, string[]>>(dlg, "m_Account")[address] = new[] { "camuser", "campass" };
                    Priv.Get<ListView>(dlg, "lvCamera").Items.Add(address, address, string.Empty).Checked = true;
                    Priv.Get<Dictionary<string, string>>(dlg, "m_SelectVideo")[address] = "rtsp://127.0.0.20/live";
                    Priv.Call(dlg, "btnOK_Click");
                };
                timer.Start();
                Click(Priv.Get<Button>(p.m_SelListPanel, "btnButton1"));
                // Disposed after the press returns, whether or not the timer stopped itself.
                timer.Dispose();
            });

            var cameras = new Dictionary<int, List<string>>();
            // Reads the registered cameras back from storage after OnScreen has closed every
            // screen.
            Assert.True(SSCommon.IsReadRegistedCamera(ref cameras));
            // Single fails unless exactly one camera holds the test address in field 6. Fields 3
            // and 4 of that camera are expected to hold the account set in the dialog.
            List<string> camera = cameras.Values.Single(v => v[6] == address);
            Assert.Equal(new[] { "camuser", "campass" }, camera.Skip(3).Take(2));
            // Field 0 is the camera number. It is parsed and used as the key into the stored
            // profile lists.
            Assert.Equal(new[] { "rtsp://127.0.0.20/live" }, SSCommon.ReadProfileList()[SSCommon.TryParseInt32(camera[0])]);
            // The edit flag must be clear once the registration has been saved.
            Assert.False(SSCommon.g_EditFlag);
        }

        /// <summary>Registers the cameras as Register Cameras does once its dialog is closed: rows added, then saved with their profiles.</summary>
        private void RegisterOnly(params string[] addresses)
        {
            // Both stored lists are emptied first, so the cameras registered here are numbered
            // from the start. The tests below expect two such cameras as 1 and 2.
            SSCommon.WriteRegistedCamera(new Dictionary<int, List<string>>());
            SSCommon.WriteProfileList(new List<string>());
            // Profiles are keyed by the device type of station 0001, read from its terminal data.
            string type = SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "BI_DEVICE_TYPE");
            OnScreen(c => new ListRegisteredNetworkCamera(), SSConst.MainPanel.RegistCamera, p =>
            {
                var scr = (ListRegisteredNetworkCamera)p.MdiChildren[0];
                var h = scr.Handle;
                var profiles = addresses.ToDictionary(a => a, a => new List<string> { "rtsp://" + a + "/live" });
                // For each address, RefRegistedData gets a six-item row holding the address at
                // both ends and the test account in between, together with the profile maps and an
                // empty number map.
                scr.RefRegistedData(addresses.ToDictionary(a => a, a => new System.Collections.ArrayList { a, "", "camuser", "campass", "", a }), profiles,
                    addresses.ToDictionary(a => a, a => new Dictionary<string, List<string>> { { type, profiles[a] } }), new Dictionary<int, string>());
                string msg = null;
                // The save's message becomes the assertion text, so a refused save shows its
                // reason.
                Assert.True(ProgramFixture.WithDb(db => scr.IsSaveNetworkCamera(db, ref msg, true)), msg);
            });
        }

        /// <summary>Saves Network Camera Addresses as the main window's save does.</summary>
        private static void SaveAddresses(ListNetworkCameraAddressCreate scr)
        {
            string msg = null;
            Assert.True(ProgramFixture.WithDb(db => scr.IsSaveCameraAddress(db, ref msg)), msg);
        }

        private static IEnumerable<int> LinkedCameras(string station)
        {
            var book = new Dictionary<int, List<string>>();
            // WithDb needs a result, so the read returns 0. The book itself is filled through the
            // ref argument.
            ProgramFixture.WithDb(db => { SSCommon.DBNwCameraAddressBookDataRead(db, station, ref book); return 0; });
            // Field 0 of each book entry is the camera number. Sorting lets the result be compared
            // with a literal list whatever order the book was read in.
            return book.Values.Select(v => SSCommon.TryParseInt32(v[0])).OrderBy(n => n);
        }

        [Fact]
        public void CameraAddressesSavedFromAnEarlierPageKeepTheLinksOfLaterPages()
        {
            // Two cameras registered from an empty list become numbers 1 and 2.
            RegisterOnly("127.0.0.31", "127.0.0.32");
            SupportSoftData sd = MainDataList.SupportData;
            int cols = sd.iCols_interval_NwCamera_Registration;
            // One camera column per page, so page 1 shows camera 1 and page 2 shows camera 2.
            sd.iCols_interval_NwCamera_Registration = 1;
            try
            {
                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
                OnScreen(c => new ListNetworkCameraAddressCreate(c), SSConst.MainPanel.Camera, p =>
                {
                    var scr = (ListNetworkCameraAddressCreate)p.MdiChildren[0];
                    var h = scr.Handle;
                    BasePanel b = p.m_SelListPanel.m_BasePanel;
                    // Moves to page 2 before the first edit.
                    Click(b.btnButtonColsNext);
                    scr.gdBase.SetData(4, 5, SSConstLanguage.LanguageData.AddLblGrid_2); // 0001 uses camera 2 (page 2)
                    SaveAddresses(scr);
                    Click(b.btnButtonColsPrev);
                    scr.gdBase.SetData(4, 5, SSConstLanguage.LanguageData.AddLblGrid_2); // and camera 1 (page 1)
                    // This second save runs while page 1 is shown. The final assertion requires it
                    // to keep the camera-2 link that the first save wrote from page 2.
                    SaveAddresses(scr);
                });
            }
            finally
            {
                // Restored in finally so later tests get the normal page size and first page.
                sd.iCols_interval_NwCamera_Registration = cols;
                SSCommon.g_TerminalDispColsOffset = 0;
            }
            // Both pages' links must survive, giving {1, 2}.
            Assert.Equal(new[] { 1, 2 }, LinkedCameras("0001"));
        }

        [Fact]
        public void DeletingARegisteredCameraKeepsTheLinksToTheOthers()
        {
            // Two cameras, 1 and 2, registered from an emptied list.
            RegisterOnly("127.0.0.41", "127.0.0.42");
            SSCommon.g_TerminalDispRowsOffset = 0;
            SSCommon.g_TerminalDispColsOffset = 0;
            OnScreen(c => new ListNetworkCameraAddressCreate(c), SSConst.MainPanel.Camera, p =>
            {
                var scr = (ListNetworkCameraAddressCreate)p.MdiChildren[0];
                var h = scr.Handle;
                // Sets two camera cells of row 4 on the first page and saves them through the
                // address screen.
                scr.gdBase.SetData(4, 5, SSConstLanguage.LanguageData.AddLblGrid_2);
                scr.gdBase.SetData(4, 8, SSConstLanguage.LanguageData.AddLblGrid_2);
                SaveAddresses(scr);
            });
            OnScreen(c => new ListRegisteredNetworkCamera(), SSConst.MainPanel.RegistCamera, p =>
            {
                var scr = (ListRegisteredNetworkCamera)p.MdiChildren[0];
                var h = scr.Handle;
                scr.gdBase.SetData(2, 0, true); // camera 1 checked, then Delete and save
                Click(Priv.Get<Button>(p.m_SelListPanel, "btnButton2"));
                string msg = null;
                Assert.True(ProgramFixture.WithDb(db => scr.IsSaveNetworkCamera(db, ref msg, false)), msg);
            });
            // Only camera 2 remains linked, and it keeps its own number 2 rather than being
            // renumbered to 1.
            Assert.Equal(new[] { 2 }, LinkedCameras("0001"));
        }

        [Fact]
        public void LoadSettingFileBeforeAnyClickLoadsIntoTheFirstStation()
        {
            string src = null;
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                // Writes station 0001's setting file. Its path is then read from the LoadDirectory
                // entry of the station's terminal data.
                SSCommon.WriteSettingFile(c, "0001", true);
                src = SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "LoadDirectory");
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            // A new directory with a GUID name next to the data file keeps each run's copy apart.
            string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "load-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            // Backslashes are turned into '/' first, so GetFileName splits off the name whichever
            // separator the stored path uses.
            string file = Path.Combine(dir, Path.GetFileName(src.Replace('\\', '/')));
            // The copy differs from the written file only in the device name line. The station
            // name then shows whether the file was really loaded.
            File.WriteAllLines(file, File.ReadAllLines(src).Select(l => l.StartsWith("BI_DEVICE_NAME=") ? "BI_DEVICE_NAME=\"Loaded\"" : l));

            string status = null;
            Ui.Run(() =>
            {
                // Given the main form as MdiParent, and disposed by using once the status has been
                // read.
                using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                {
                    // Only the reference path is set, and no grid row is clicked before the load
                    // starts. The target is whatever the screen picks by default, which the test
                    // expects to be station 0001.
                    Priv.SetText(scr, "txtReference", file);
                    Priv.Call(scr, "btnLoadStart_Click");
                    // Cell (1, 5) of the screen's grid is read as the first row's status.
                    status = Convert.ToString(Priv.Get<C1.Win.C1FlexGrid.C1FlexGrid>(scr, "m_Grid").GetData(1, 5));
                }
            });
            Assert.Equal(SSConstLanguage.LanguageData.StGridFin, status);
            // The device name from the copied file must now be in station 0001's in-memory
            // terminal data.
            Assert.Equal("Loaded", SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "BI_DEVICE_NAME"));
        }

        [Fact]
        public void ScreenModeSaveOfAStationHoldingAReceiptImageIsSaved()
        {
            // As a save stores a picked image: its bare file name and the delete flag, on the reception screen
            ProgramFixture.WithDb(c => ProgramFixture.Store(c, "0001", "FU_RECEIPT_IMAGE1", "logo.png&&&1", "FU_SCREEN_MODE", "2"));
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("FU_SCREEN_MODE");
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.MainForm.MdiChildren[0], "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0001");
                // The grid shows only the file name. The "&&&1" delete flag stored with it is not
                // displayed.
                Assert.Equal("logo.png", Convert.ToString(grid.GetData(row, "FU_RECEIPT_IMAGE1")));
                // Only the receipt name is edited and the image cell is left as shown. The save
                // therefore has to write back the stored image value together with its flag.
                Priv.Call(grid, "CellEditable", row, "FU_RECEIPT_NUMBER_NAME", Convert.ToString(grid.GetData(row, "FU_RECEIPT_NUMBER_NAME")), "Front Desk");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal("Front Desk", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_RECEIPT_NUMBER_NAME")));
            Assert.Equal("logo.png&&&1", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_RECEIPT_IMAGE1"))); // the ticked delete flag is kept
        }

        [Fact]
        public void EmailTriggerTickedAloneWithSpaceIsSaved()
        {
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("FU_SMTP_SERVER_NAME");
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.MainForm.MdiChildren[0], "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0002");
                // The selected cell is the one the key press below acts on.
                grid.Select(row, grid.Cols["FU_CALL_FAIL_1"].Index);
                Priv.Call(grid, "OnKeyPress", new KeyPressEventArgs(' ')); // Space on the box, as the grid gets it from the keyboard
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            Assert.Equal("1&&&2&&&2&&&", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0002", "FU_CALL_FAIL")));
        }

        [Fact]
        public void OptionInputEdgeRowIsSavedAfterANameEdit()
        {
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("CU_CONTACT_INPUT_1_NAME");
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.MainForm.MdiChildren[0], "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0001"); // a new IX-MV7: detection time unit 0(edge)
                // Only the name changes. The test checks that the save goes through with the row's
                // edge detection unit left as loaded.
                Priv.Call(grid, "CellEditable", row, "CU_CONTACT_INPUT_1_NAME", Convert.ToString(grid.GetData(row, "CU_CONTACT_INPUT_1_NAME")), "Door");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            Assert.Equal("Door", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0001", "CU_CONTACT_INPUT_1_NAME")));
        }

        [Fact]
        public void OptionInputTimeInSecondsReadsBackAsSeconds()
        {
            ProgramFixture.WithDb(c => ProgramFixture.Store(c, "0002", "CU_CONTACT_INPUT_1_DECISION_TIME", "5000", "CU_CONTACT_INPUT_1_DECISION_TIME_UNIT", "2")); // as a save of "5 sec" stores it
            string shown = null;
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("CU_CONTACT_OUTPUT_1_NAME"); // the screen is (re)opened from another one
                m_Fx.OpenListScreen("CU_CONTACT_INPUT_1_NAME");
                var grid = Priv.Get<SystemConfigGrid>(m_Fx.MainForm.MdiChildren[0], "gdSysConf");
                int row = ProgramFixture.RowOf(grid, "0002");
                shown = Convert.ToString(grid.GetData(row, "CU_CONTACT_INPUT_1_DECISION_TIME"));
                // The name edit gives the row a change to save, while the time cell is left as
                // shown.
                Priv.Call(grid, "CellEditable", row, "CU_CONTACT_INPUT_1_NAME", Convert.ToString(grid.GetData(row, "CU_CONTACT_INPUT_1_NAME")), "Gate");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal("5", shown);
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // Traced: 5000 is stored, 5 is shown, and 5000 is stored again. The save converts the
            // shown seconds back instead of storing the shown number.
            Assert.Equal("5000", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0002", "CU_CONTACT_INPUT_1_DECISION_TIME")));
        }

        [Fact]
        public void AddressBookSaveKeepsTheContactTonesOfAStationThatStaysSelected()
        {
            // A three-station system is created here, and the shared system is loaded back in
            // finally.
            m_Fx.CreateSystem("AbTones", "txtIxmv7", "2", "txtIxdv", "1");
            try
            {
                // every station has an address, as the book's check asks; 0001 rings 0002 with contact tones 3, 4, 5, and 0003 is not in its book
                foreach (var t in MainDataList.TerminalBaseList) t.Value.TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0." + (10 + int.Parse(t.Key));
                const string tones = "Tbl0002&&&1&&&&&&1&&&&&&1&&&&&&3&&&&&&4&&&&&&5&&&";
                // Runs one parameterised statement on a fresh connection and returns the number of
                // affected rows.
                Func<string, string, int> sql = (text, value) => ProgramFixture.WithDb(c =>
                {
                    using (var cmd = new SQLiteCommand(text, c))
                    {
                        cmd.Parameters.AddWithValue("@value", value);
                        return cmd.ExecuteNonQuery();
                    }
                });
                // Exactly one row must change: the ring tone entry of 0001 that begins with 0002's
                // table name.
                Assert.Equal(1, sql("UPDATE Tbl0001 SET VALUE = @value WHERE KEYNAME = 'CA_RING_TONE_KIND' AND VALUE LIKE 'Tbl0002&&&%'", tones));
                // At least one book row of 0001 must be removed for 0003. This leaves 0003
                // unselected before the grid edit.
                Assert.NotEqual(0, sql("DELETE FROM Tbl0001 WHERE KEYNAME LIKE 'SI_ADDRESS_BOOK%' AND VALUE LIKE @value", "Tbl0003&&&%"));
                OnScreen(c => new ListAddressCreate(c), SSConst.MainPanel.IPTermAddressCreate, p =>
                {
                    BaseGrid grid = ((ListAddressCreate)p.MdiChildren[0]).gdBase;
                    // Selecting 0003 is the only edit. 0002 stays selected throughout.
                    ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, "0001"), grid.Cols["SI_ADDRESS_BOOK_0003"].Index, MethodCommon.ADDRESSCREATE_SELECTED);
                    Priv.Call(p, "btnUpdate_Click");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                // Reads every ring tone value of 0001 and takes the only one for 0002. It must
                // equal the seeded value unchanged after the book save.
                Assert.Equal(tones, ProgramFixture.WithDb(c => SQLCommon.ListSingleRead(c, "SELECT VALUE FROM Tbl0001 WHERE KEYNAME = 'CA_RING_TONE_KIND'")).Single(v => v.StartsWith("Tbl0002&&&")));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        [Fact]
        public void RegisteredCameraSaveWhoseListFileCannotBeWrittenIsNotReportedSaved()
        {
            RegisterOnly("127.0.0.51");
            string list = SSCommon.g_LoadSystemDirectry + "\\CommonData\\NetworkCameraList.txt";
            // Starts as true, so the final Assert.False passes only if the save actually ran and
            // returned false.
            bool saved = true;
            try
            {
                Ui.Run(() =>
                {
                    Parent p = m_Fx.MainForm;
                    SQLiteConnection c = SQLCommon.OpenDataBese(true);
                    try
                    {
                        SSCommon.g_EditFlag = false;
                        // Opened directly rather than through OnScreen, so that the list file can
                        // be replaced after the screen is built and before its save.
                        p.SwitchShowChildForm(new ListRegisteredNetworkCamera(), SSConst.MainPanel.RegistCamera);
                        var scr = (ListRegisteredNetworkCamera)p.MdiChildren[0];
                        var h = scr.Handle;
                        File.Delete(list);
                        Directory.CreateDirectory(list); // the camera list can't be written: its write error is cancelled
                        string msg = null;
                        saved = scr.IsSaveNetworkCamera(c, ref msg, false);
                    }
                    finally
                    {
                        SQLCommon.CloseDataBese(ref c);
                        foreach (Form f in p.MdiChildren) f.Dispose();
                    }
                }, DialogResult.Cancel);
            }
            finally
            {
                // The directory is removed and the camera list emptied even when the test fails,
                // so later camera tests can write the file again.
                Directory.Delete(list);
                SSCommon.WriteRegistedCamera(new Dictionary<int, List<string>>());
            }
            Assert.False(saved);
        }
    }
}
