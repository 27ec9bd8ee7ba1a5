using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Sql;
using Xunit;
using static SupportTool.Tests.ProgramFixture;

namespace SupportTool.Tests
{
    /// <summary>Station settings: saving (database + setting file) and loading a setting file from disk.</summary>
    [Collection("Program")]
    public class SettingsTests
    {
        private readonly ProgramFixture m_Fx;
        public SettingsTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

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
            string path = WithDb(c =>
            {
                Assert.True(SSCommon.WriteSettingFileIP(c, "0002", "192.168.1.12", "255.255.255.0", "", "NE_IPV4_SRC_ADDR"));
                Assert.Equal("192.168.1.12", SSCommon.DBDataRead(c, "0002", "NE_IPV4_SRC_ADDR"));
                SSCommon.WriteSettingFile(c, "0002", true);
                return SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0002"], "LoadDirectory");
            });
            Assert.Equal("192.168.1.12", FileValue(path, "NE_IPV4_SRC_ADDR"));
            Assert.Equal("0002", FileValue(path, "BI_NODE_NO"));
        }

        /// <summary>Exports station 0003's setting file to a folder of its own, with one line changed.</summary>
        private string ExportedFile(string nodeNo, string name)
        {
            string src = WithDb(c =>
            {
                SSCommon.WriteSettingFile(c, "0003", true);
                return SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0003"], "LoadDirectory");
            });
            string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "load-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string dst = Path.Combine(dir, Path.GetFileName(src.Replace('\\', '/')));
            File.WriteAllLines(dst, File.ReadAllLines(src).Select(l =>
                l.StartsWith("BI_DEVICE_NAME=") ? "BI_DEVICE_NAME=\"" + name + "\"" :
                l.StartsWith("BI_NODE_NO=") ? "BI_NODE_NO=\"" + nodeNo + "\"" : l));
            return dst;
        }

        private string Load(string file)
        {
            string status = null;
            Ui.Run(() =>
            {
                using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                {
                    var grid = Priv.Get<C1.Win.C1FlexGrid.C1FlexGrid>(scr, "m_Grid");
                    grid.Row = Enumerable.Range(1, grid.Rows.Count - 1).First(r => Convert.ToString(grid.GetData(r, 1)) == "0003");
                    typeof(ListSettingFileLoad).GetField("m_SelectDevice", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(scr, "0003");
                    typeof(ListSettingFileLoad).GetField("m_SelectRow", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(scr, grid.Row);
                    Priv.SetText(scr, "txtReference", file);
                    Priv.Call(scr, "btnLoadStart_Click");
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
            Assert.Equal("Imported", WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME")));
            Assert.Equal("Imported", SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0003"], "BI_DEVICE_NAME"));
        }

        [Fact]
        public void SettingFileLoadRefusesAFileOfAnotherStation()
        {
            string before = WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME"));
            string status = Load(ExportedFile("0001", "Wrong"));
            Assert.Equal(SSConstLanguage.LanguageData.StGridFailure, status);
            Assert.Equal(before, WithDb(c => SSCommon.DBDataRead(c, "0003", "BI_DEVICE_NAME")));
            Assert.Contains(MessageCommon.MsgErrFileLoadNotConsistency, Ui.Boxes);
        }
    }
}
