/*
 * Drives the two file outputs through their screens' button handlers and checks what reaches the
 * disk. The system export must hold the database, the common settings file and one config file per
 * station. The supervision output must list exactly the stations that have an IPv4 address. Each
 * test writes into its own fresh folder beside the data path.
 */
using System;
using System.IO;
using System.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using System.Data.SQLite;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>File outputs: the system export and the supervision tool's address list.</summary>
    [Collection("Program")]
    public class OutputTests
    {
        private readonly ProgramFixture m_Fx;
        public OutputTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        private string NewFolder()
        {
            // A new GUID-named folder on every call keeps runs from seeing each other's files.
            string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "out-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void SystemOutputExportsEveryStationFileAndTheDatabase()
        {
            string dir = NewFolder();
            Ui.FolderToPick = dir;
            // The folder is reset in finally whether or not the export throws, so it does not
            // carry over into later tests in the shared collection.
            try
            {
                Ui.Run(() =>
                {
                    using (var dlg = new SystemConfigOutputDialog(m_Fx.MainForm, false, false))
                    {
                        // No arguments are given, so the handler receives the dialog as sender and
                        // EventArgs.Empty.
                        Priv.Call(dlg, "btnFileOutput_Click");
                    }
                });
            }
            finally { Ui.FolderToPick = null; }

            // The export places everything under a folder named after the system.
            string root = Path.Combine(dir, ProgramFixture.SystemName);
            Assert.True(File.Exists(Path.Combine(root, "NewIXSystem" + ProgramFixture.SystemName + ".db")));
            Assert.True(File.Exists(Path.Combine(root, "CommonData", "SystemSetting.XML")));
            var files = Directory.GetFiles(Path.Combine(root, "Setting"), "config-*.txt");
            // The second dash-separated part of each config file name must match the station keys
            // one to one.
            Assert.Equal(MainDataList.TerminalBaseList.Keys.OrderBy(k => k),
                files.Select(f => Path.GetFileName(f).Split('-')[1]).OrderBy(k => k));
            foreach (var f in files)
            {
                string no = Path.GetFileName(f).Split('-')[1];
                // Each config file must carry its own node number.
                Assert.Contains("BI_NODE_NO=\"" + no + "\"", File.ReadAllLines(f));
            }
        }

        [Fact]
        public void SupervisionOutputListsStationsWithTheirAddresses()
        {
            string dir = NewFolder();
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                // Addresses as the association screen stores them; station 0003 keeps none and is left out.
                SSCommon.WriteSettingFileIP(c, "0001", "192.168.1.11", "255.255.255.0", "", "NE_IPV4_SRC_ADDR");
                SSCommon.WriteSettingFileIP(c, "0002", "192.168.1.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR");
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            Ui.Run(() =>
            {
                using (var scr = new SuperVisionFileOutput())
                {
                    Priv.SetText(scr, "txtFile", dir);
                    Priv.Call(scr, "btnExe_Click");
                }
            });
            // The first line is a fixed title; each later line is one station, with fields split
            // by "&&&": node number first, device name second, IPv4 address sixth.
            var lines = File.ReadAllLines(Path.Combine(dir, "SettingAddressList.txt"));
            Assert.Equal("SupervisionToolSettingData", lines[0]);
            // The expected stations come from the in-memory list, so that list must reflect the
            // addresses just written to the database.
            var withIp = MainDataList.TerminalBaseList.Values.Where(t => SSCommon.TBDataListRead(t, "NE_IPV4_SRC_ADDR") != "").ToList();
            Assert.Equal(2, withIp.Count);
            // There is one line per addressed station, so a station without an address, such as
            // 0003, adds no line.
            Assert.Equal(withIp.Count, lines.Length - 1);
            foreach (var t in withIp)
            {
                var fields = lines.Select(l => l.Split(new[] { "&&&" }, StringSplitOptions.None))
                    .Single(f => f[0] == SSCommon.TBDataListRead(t, "BI_NODE_NO"));
                Assert.Equal(SSCommon.TBDataListRead(t, "BI_DEVICE_NAME"), fields[1]);
                Assert.Equal(SSCommon.TBDataListRead(t, "NE_IPV4_SRC_ADDR"), fields[5]);
            }
        }
    }
}
