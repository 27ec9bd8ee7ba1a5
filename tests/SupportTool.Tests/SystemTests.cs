/*
 * Exercises creating, selecting, deleting and renaming whole systems by driving the real dialogs
 * on the UI thread through Ui.Run, with Priv reaching private controls and click handlers. Each
 * test starts from the fixture's system, which the constructor makes sure exists. Tests that
 * switch to another copied system switch back in a finally block. That way the loaded system,
 * MainDataList and the SSCommon globals shared across the "Program" collection are left as the
 * next test expects.
 */
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using System.Windows.Forms;
using SupportTool.Dialogs;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>System management: create (wizard OK), load, delete.</summary>
    [Collection("Program")]
    public class SystemTests
    {
        private readonly ProgramFixture m_Fx;
        public SystemTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Shorthand for a one-value query on an already open connection, used by the per-station
        /// table checks.
        /// </summary>
        internal static string Read(SQLiteConnection c, string sql) => SQLCommon.SingleRead(c, sql);

        [Fact]
        public void NewSystemWizardBuildsFolderSettingsAndStationTables()
        {
            Assert.True(Directory.Exists(m_Fx.SystemPath + "\\Setting"));
            var xml = XDocument.Load(m_Fx.SystemPath + "\\CommonData\\SystemSetting.XML");
            // Returns the VALUE of the first SYSTEM element whose KEYNAME matches; First throws if
            // no element has that key, failing the test.
            string Key(string k) => xml.Descendants("SYSTEM").First(e => (string)e.Attribute("KEYNAME") == k).Attribute("VALUE").Value;
            Assert.Equal(ProgramFixture.SystemName, Key("SYSTEM_NAME"));
            Assert.Equal("IPv4", Key("TRANS_METHOD"));
            // Counts only lines starting with "config-"; three matches the three stations checked
            // in the database below.
            Assert.Equal(3, File.ReadAllLines(m_Fx.SystemPath + "\\CommonData\\SettingFileList.txt").Count(l => l.StartsWith("config-")));

            // The connection is closed in finally through a ref argument, so it is released even
            // when an assertion fails.
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                var nos = SQLCommon.ListSingleRead(c, "SELECT TERMNO FROM TermNoList ORDER BY TERMNO");
                Assert.Equal(3, nos.Count);
                foreach (var no in nos)
                {
                    // Each station number maps to its own table, e.g. 0001 to Tbl0001, and that
                    // table's BI_NODE_NO holds the same number back.
                    Assert.Equal("Tbl" + no, Read(c, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='" + no + "'"));
                    Assert.Equal(no, Read(c, "SELECT VALUE FROM Tbl" + no + " WHERE KEYNAME='BI_NODE_NO'"));
                    Assert.Equal("installer1", Read(c, "SELECT VALUE FROM Tbl" + no + " WHERE KEYNAME='BI_ADMIN_ID'"));
                }
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            // The in-memory station list must agree with the three rows in TermNoList.
            Assert.Equal(3, MainDataList.TerminalBaseList.Count);
        }
    
        [Fact]
        public void SystemSelectLoadsAnotherSystem()
        {
            // The copy gets its own folder and database; the finally below reloads the fixture's
            // system even when an assertion fails.
            m_Fx.CopySystem("Site02");
            try
            {
                Select("Site02");
                Assert.Equal("Site02", MainDataList.SystemData.SystemName);
                Assert.EndsWith("Site02", SSCommon.g_LoadSystemDirectry);
                Assert.Equal(3, MainDataList.TerminalBaseList.Count);
                Assert.Contains("Site02", SSCommon.TBDataListRead(MainDataList.TerminalBaseList.Values.First(), "LoadDirectory"));
            }
            finally
            {
                Select(ProgramFixture.SystemName);
            }
            // Confirms the switch back really took effect, not just that the dialog closed.
            Assert.Equal(ProgramFixture.SystemName, MainDataList.SystemData.SystemName);
        }

        /// <summary>
        /// Picks the named system in the combo, calls the Execute handler directly and requires the
        /// dialog to report OK.
        /// </summary>
        private void Select(string name)
        {
            Ui.Run(() =>
            {
                using (var dlg = new SystemSelect(m_Fx.MainForm, true))
                {
                    Priv.Get<ComboBox>(dlg, "cmbSystem").SelectedItem = name;
                    Priv.Call(dlg, "btnExe_Click");
                    Assert.Equal(SystemSelect.CloseMode.OK, dlg.ClosedMode);
                }
            });
        }

        [Fact]
        public void SystemDeleteRemovesTheChosenSystemButNotTheLoadedOne()
        {
            m_Fx.CopySystem("Old");
            string oldDir = Path.Combine(m_Fx.DataPath, "SystemData", "Old");
            // A system's database sits beside its folder, named NewIXSystem plus the system name.
            string oldDb = Path.Combine(m_Fx.DataPath, "SystemData", "NewIXSystemOld.db");
            Ui.Run(() =>
            {
                using (var dlg = new SystemDelete())
                {
                    var cmb = Priv.Get<ComboBox>(dlg, "cmbSystem");
                    // The loaded system is not offered for deletion at all.
                    Assert.DoesNotContain(ProgramFixture.SystemName, cmb.Items.Cast<string>());
                    cmb.SelectedItem = "Old";
                    Priv.Call(dlg, "btnExe_Click");
                    Assert.DoesNotContain("Old", cmb.Items.Cast<string>());
                }
            });
            Assert.False(Directory.Exists(oldDir));
            Assert.False(File.Exists(oldDb));
            // Deleting another system leaves the loaded system's database file in place.
            Assert.True(File.Exists(m_Fx.DbPath));
        }
    
        [Fact]
        public void NewSystemWizardRefusesTheNameOfAnExistingSystem()
        {
            // The file size before and after shows the refused wizard wrote nothing to the loaded
            // database.
            long size = new FileInfo(m_Fx.DbPath).Length;
            Ui.Run(() =>
            {
                using (var dlg = new NewSystemCreate(m_Fx.MainForm, false))
                {
                    Priv.SetText(dlg, "txtSysName", ProgramFixture.SystemName);
                    Priv.SetText(dlg, "txtIxmv7", "1");
                    Priv.Call(dlg, "btnOk_Click");
                }
            });
            // Ui.Boxes holds the message boxes shown; exactly one, the duplicate-name error, is
            // expected.
            Assert.Equal(new[] { MessageCommon.MsgErrNewSysOverlap }, Ui.Boxes);
            Assert.Equal(size, new FileInfo(m_Fx.DbPath).Length);
            Assert.Equal(3, MainDataList.TerminalBaseList.Count);
        }

        [Fact]
        public void SettingsRenameRefusesAnotherSystemsNameInOtherCaseAndKeepsItsDatabase()
        {
            m_Fx.CopySystem("Ren1");
            m_Fx.CopySystem("Ren2");
            string other = Path.Combine(m_Fx.DataPath, "SystemData", "NewIXSystemRen2.db");
            // Taken before the rename attempt so Ren2's database can be compared byte for byte
            // afterwards.
            byte[] before = File.ReadAllBytes(other);
            m_Fx.LoadSystem("Ren1");
            try
            {
                Ui.Run(() =>
                {
                    using (var dlg = new SupportSoftSetting())
                    {
                        // "REN2" differs from the existing "Ren2" only in case, and must still be
                        // refused as a duplicate.
                        Priv.SetText(dlg, "txtSysName", "REN2");
                        Priv.Call(dlg, "btnExe_Click");
                    }
                });
                Assert.Equal(new[] { MessageCommon.MsgErrNewSysOverlap }, Ui.Boxes);
                Assert.True(File.Exists(other));
                Assert.Equal(before, File.ReadAllBytes(other));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }
    }
}
