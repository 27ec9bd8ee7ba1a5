using System;
using System.Data.SQLite;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Sql;
using SupportTool.Transmissions;
using Xunit;
using static SupportTool.Tests.ProgramFixture;

namespace SupportTool.Tests
{
    /// <summary>The Config files say what the code that reads them means (combo values, texts, help keys).</summary>
    [Collection("Program")]
    public class DataFileTests
    {
        public DataFileTests(ProgramFixture fx) { fx.EnsureSystem(); }

        [Fact]
        public void IpVersionComboStoresTheValueTheCodeComparesWith()
        {
            // The wizard's IPv4 station is shown as IPv4, and picking IPv4 stores "1".
            string stored = WithDb(c => SSCommon.DBDataRead(c, "0001", "NE_IP_VERSION"));
            Assert.Equal("IPv4", SSCommon.GetDicsValue(ComboBoxItems.IPAddressVersion, stored));
            Assert.Equal(TransConst.IPVersion_V4, SSCommon.GetDicsStringKey(ComboBoxItems.IPAddressVersion, "IPv4"));
        }

        [Fact]
        public void RefusedValueIsReportedAsNotValid()
        {
            string msg = string.Empty;
            Assert.False(new ErrChkCommon().IsNotErrInputData("BI_DEVICE_NAME", new string('a', 25), "", ref msg));
            Assert.Contains("not valid", msg);
            Assert.Contains(MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code2, msg);
        }

        [Fact]
        public void HelpForAnIpv4ColumnIsFoundThroughTheShortenedKey()
        {
            string title = Ui.Run(() =>
            {
                using (var grid = new C1FlexGrid())
                using (var help = new HelpDisplay())
                {
                    grid.Cols.Count = 2;
                    grid.Cols[1].Name = "NE_IPV4_SRC_ADDR";
                    grid.Select(0, 1);
                    help.SetHelpText(grid);
                    return help.Text;
                }
            });
            Assert.Contains("[IP Address]", title);
        }
    }
}
