/*
 * Tests station search and association against a separate Station.exe process. The process is
 * started under mono for every test and killed in Dispose, and it answers as two stations of
 * different models, each with its own MAC, node number and folder. Its output lines are collected
 * in m_Log, which the tests search afterwards to see what the stations were sent. Each test drives
 * the screens through their private handlers in the order a user would click, and picks grid rows
 * by cell text.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Station search and association against the station stand-in (stubs/Station) standing for two stations.</summary>
    [Collection("Program")]
    public class SearchTests : IDisposable
    {
        /// <summary>
        /// The MAC addresses the two emulated stations report; the association tests select
        /// found-grid rows by them.
        /// </summary>
        private const string MV7 = "00:0B:5D:00:00:01", DV = "00:0B:5D:00:00:02";
        private readonly ProgramFixture m_Fx;
        private readonly Process m_Station;
        /// <summary>
        /// Written from the output-reading thread and read by the tests, so every access takes the
        /// lock.
        /// </summary>
        private readonly List<string> m_Log = new List<string>();

        public SearchTests(ProgramFixture fx)
        {
            m_Fx = fx;
            fx.EnsureSystem();
            // A fresh folder on every run for the stations' own files.
            string dir = Path.Combine(Path.GetDirectoryName(fx.DataPath), "station-" + Guid.NewGuid().ToString("N"));
            var ready = new ManualResetEventSlim();
            // Arguments: the program, a settings file, the address to answer on, then for each
            // station its model, MAC, node number and folder.
            m_Station = new Process
            {
                StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" 127.0.0.2 IX-MV7,{2},0101,\"{3}/1\" IX-DV,{4},0102,\"{3}/2\"",
                    Path.Combine(fx.AppPath, "Station.exe"), Path.Combine(fx.AppPath, "Config", "SupportSoftReadOnly.XML"), MV7, dir, DV))
                { UseShellExecute = false, RedirectStandardOutput = true },
            };
            m_Station.OutputDataReceived += (s, e) =>
            {
                // A null line marks the end of output and is logged as an empty string.
                lock (m_Log) m_Log.Add(e.Data ?? string.Empty);
                // The constructor blocks until the process reports that it is listening, for at
                // most 30 seconds.
                if (e.Data != null && e.Data.Contains("listening on")) ready.Set();
            };
            m_Station.Start();
            m_Station.BeginOutputReadLine();
            Assert.True(ready.Wait(TimeSpan.FromSeconds(30)), "the stand-in did not start");
        }

        public void Dispose()
        {
            // Waits for exit, so this process is gone before the next test starts its own.
            m_Station.Kill();
            m_Station.WaitForExit();
        }

        private static int Row(object grid, int col, string value)
        {
            var g = (Controls.BaseGrid)grid;
            // Looks only at rows below the fixed header rows and returns the first whose cell
            // matches; First throws when no row matches.
            return Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(r => SSCommon.TryParseString(g.GetData(r, col)) == value);
        }

        [Fact]
        public void SearchListsEveryStationWithModelAddressAndMac()
        {
            Ui.Run(() =>
            {
                using (var scr = new TerminalSearch())
                {
                    var h = scr.Handle; // the search thread reports through Invoke
                    Priv.Call(scr, "btnSearch_Click");
                    var grid = Priv.Get<Controls.BaseGrid>(scr, "gdSearchTerminal");
                    // Starting at row 1 skips the header. Node number, model, address and MAC are
                    // joined for each row and then sorted, so the check does not depend on row
                    // order.
                    var rows = Enumerable.Range(1, grid.Rows.Count - 1)
                        .Select(r => string.Join("|", new[] { 0, 3, 4, 5 }.Select(c => SSCommon.TryParseString(grid.GetData(r, c))))).ToList();
                    Assert.Equal(new[] { "0101|IX-MV7|127.0.0.2|" + MV7, "0102|IX-DV|127.0.0.2|" + DV }, rows.OrderBy(r => r));
                }
            });
        }

        [Fact]
        public void AssociationSendsThePlannedAddressAndStoresTheMac()
        {
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            // Gives planned station 0001 an address, which association should send to the station
            // it is matched with.
            try { SSCommon.WriteSettingFileIP(c, "0001", "127.0.0.11", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"); }
            finally { SQLCommon.CloseDataBese(ref c); }

            Ui.Run(() =>
            {
                using (var scr = new ListSettingAssociation())
                {
                    var h = scr.Handle;
                    Priv.Call(scr, "btnSearch_Click");
                    var planned = Priv.Get<Controls.BaseGrid>(scr, "gdSettingList");
                    var found = Priv.Get<Controls.BaseGrid>(scr, "gdTerList");
                    // Selecting the planned row and running its click handler fixes the planned
                    // side before a found station is chosen.
                    planned.Row = Row(planned, 1, "0001");
                    Priv.Call(scr, "gdSettingList_Click");

                    // A station of another model is refused before anything is sent.
                    found.Row = Row(found, 7, DV);
                    Priv.Call(scr, "gdTerList_Clicked");
                    Priv.Call(scr, "btnExec_Click");
                    // Column 7 of the found grid holds the MAC; choosing the other model's row
                    // must make this warning the last message box shown.
                    Assert.Equal(MessageCommon.MsgWarAssocDiffKind, Ui.Boxes.Last());

                    // The station of the matching model is accepted and is sent the planned
                    // address.
                    found.Row = Row(found, 7, MV7);
                    Priv.Call(scr, "gdTerList_Clicked");
                    Priv.Call(scr, "btnExec_Click");
                }
            });

            // There must be exactly one such line, so the refused attempt sent nothing.
            lock (m_Log) Assert.Single(m_Log, l => l.Contains("UDP 0016"));
            // The process logs which node number and MAC took which address and mask.
            lock (m_Log) Assert.Contains(m_Log, l => l.Contains("station 0101 " + MV7 + " takes 127.0.0.11/255.255.255.0"));
            c = SQLCommon.OpenDataBese(true);
            try
            {
                // The station's MAC is stored as planned station 0001's association key, next to
                // the address that was sent.
                Assert.Equal(MV7, SSCommon.DBDataRead(c, "0001", "BI_ASSOCIATION_KEY"));
                Assert.Equal("127.0.0.11", SSCommon.DBDataRead(c, "0001", "NE_IPV4_SRC_ADDR"));
            }
            finally { SQLCommon.CloseDataBese(ref c); }
        }

        [Fact]
        public void WizardAutomaticAssociationStoresADhcpStationsAddressUnderTheIPv4Key()
        {
            // A copy of the system whose IX-DV 0003 is DHCP (CMB_IP_SET_METHOD_V4 1) with an old planned address.
            m_Fx.CopySystem("AutoDhcp");
            using (var c = new SQLiteConnection("Data Source=" + Path.Combine(m_Fx.DataPath, "SystemData", "NewIXSystemAutoDhcp.db")))
            {
                c.Open();
                // The two keys for 0003 are written into the copied database before the system is
                // loaded, and Store must report 2.
                Assert.Equal(2, ProgramFixture.Store(c, "0003", "NE_ADDRESS_SET_METHOD", "1", "NE_IPV4_SRC_ADDR", "127.0.0.13"));
            }
            // Loading switches the program to the copy; finally loads the shared system back so
            // later tests see it.
            m_Fx.LoadSystem("AutoDhcp");
            SQLiteConnection db = SQLCommon.OpenDataBese(true); // the wizard's shared connection, as the program opens it
            try
            {
                // System Setup Wizard: Search, then Automatic (the IX-MV7 group, 2 planned to 1 found, is left out).
                Ui.Run(() =>
                {
                    using (var dlg = new SystemConfigDialog(m_Fx.MainForm, false, false))
                    {
                        var h = dlg.Handle;
                        Priv.Call(dlg, "DispGridData");
                        Priv.Call(dlg, "btnSearch_Click");
                        Priv.Call(dlg, "btnAutomaticExec_Click");
                    }
                });
                // The DV station is sent the address it was found at, and method 0 appears on the
                // same log line.
                lock (m_Log) Assert.Contains(m_Log, l => l.Contains("station 0102 " + DV + " takes 127.0.0.2/") && l.Contains("method 0"));
                // The found address replaces the old planned one under the IPv4 key, and the IPv6
                // key stays empty.
                Assert.Equal("127.0.0.2", SSCommon.DBDataRead(db, "0003", "NE_IPV4_SRC_ADDR"));
                Assert.Equal(string.Empty, SSCommon.DBDataRead(db, "0003", "NE_IPV6_SRC_ADDR"));
            }
            finally
            {
                // The connection is closed before the main system is reloaded.
                SQLCommon.CloseDataBese(ref db);
                m_Fx.LoadSystem(ProgramFixture.SystemName);
            }
        }
    }
}
