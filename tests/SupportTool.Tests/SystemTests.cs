using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>System management: create (wizard OK), load, delete.</summary>
    [Collection("Program")]
    public class SystemTests
    {
        private readonly ProgramFixture m_Fx;
        public SystemTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        internal static string Read(SQLiteConnection c, string sql) => SQLCommon.SingleRead(c, sql);

        [Fact]
        public void NewSystemWizardBuildsFolderSettingsAndStationTables()
        {
            Assert.True(Directory.Exists(m_Fx.SystemPath + "\\Setting"));
            var xml = XDocument.Load(m_Fx.SystemPath + "\\CommonData\\SystemSetting.XML");
            string Key(string k) => xml.Descendants("SYSTEM").First(e => (string)e.Attribute("KEYNAME") == k).Attribute("VALUE").Value;
            Assert.Equal(ProgramFixture.SystemName, Key("SYSTEM_NAME"));
            Assert.Equal("IPv4", Key("TRANS_METHOD"));
            Assert.Equal(3, File.ReadAllLines(m_Fx.SystemPath + "\\CommonData\\SettingFileList.txt").Count(l => l.StartsWith("config-")));

            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                var nos = SQLCommon.ListSingleRead(c, "SELECT TERMNO FROM TermNoList ORDER BY TERMNO");
                Assert.Equal(3, nos.Count);
                foreach (var no in nos)
                {
                    Assert.Equal("Tbl" + no, Read(c, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='" + no + "'"));
                    Assert.Equal(no, Read(c, "SELECT VALUE FROM Tbl" + no + " WHERE KEYNAME='BI_NODE_NO'"));
                    Assert.Equal("installer1", Read(c, "SELECT VALUE FROM Tbl" + no + " WHERE KEYNAME='BI_ADMIN_ID'"));
                }
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            Assert.Equal(3, MainDataList.TerminalBaseList.Count);
        }
    }
}
