/*
 * Tests the input rules on their own and through the list and station screens, using the shipped
 * input item settings and the shared program fixture. The pure checks call one ErrChkCommon per
 * test with a key name and a value. The screen tests first make sure the system exists. They then
 * drive a form on the UI thread through Ui.Run, which records every message box in Ui.Boxes. Last,
 * they read the saved values back from SQLite. Tests that change shared state (terminal addresses,
 * the loaded system) put it back in a finally block, because the "Program" collection shares one
 * fixture.
 */
using System;
using System.Data.SQLite;
using System.Linq;
using System.Net;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Input rules (ErrChkCommon) with the shipped InputItemStyle.XML.</summary>
    [Collection("Program")]
    public class InputCheckTests
    {
        /// <summary>
        /// xUnit builds a new test class instance per test, so each test gets its own checker.
        /// </summary>
        private readonly ErrChkCommon m_Chk = new ErrChkCommon();
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// Reads fx.MainForm before any test body runs; the value itself is not kept.
        /// </summary>
        public InputCheckTests(ProgramFixture fx) { m_Fx = fx; var loaded = fx.MainForm; }

        [Fact]
        public void Ipv4AddressMustHaveValidOctetsAUsableFirstOctetAndNotBeReserved()
        {
            Assert.True(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "192.168.1.10"));
            // 256 is past the largest octet value, 255.
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "192.168.1.256"));
            // A first octet of 0 is refused even though every octet is in range.
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "0.1.2.3"));
            // 224 starts the multicast range, and 127 below is loopback; both are refused as
            // station addresses.
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "224.0.0.1"));
            Assert.False(m_Chk.CheckIPv4AddrOctCheck("NE_IPV4_SRC_ADDR", "127.0.0.1"));
        }

        [Fact]
        public void NetworkAndBroadcastAddressesAreNotHostAddresses()
        {
            var mask = IPAddress.Parse("255.255.255.0");
            // True here means the address is not usable by a host: with a /24 mask, .0 is the
            // network address and .255 the broadcast address.
            Assert.True(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.0"), mask));
            Assert.True(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.255"), mask));
            Assert.False(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.10"), mask));
            // The two addresses are in the same subnet when both give the same network part under
            // the mask: 192.168.1 for both here, but 192.168.1 against 192.168.2 below.
            Assert.True(m_Chk.IsInSameSubnet(IPAddress.Parse("192.168.1.10"), IPAddress.Parse("192.168.1.200"), mask));
            Assert.False(m_Chk.IsInSameSubnet(IPAddress.Parse("192.168.1.10"), IPAddress.Parse("192.168.2.10"), mask));
        }

        [Fact]
        public void NumbersMustLieInTheirRange()
        {
            // SI_USR_SOUND_SET_NO: MININPUT 1, MAXINPUT 100, digits only.
            Assert.True(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "1"));
            // Both ends of the range are accepted, so the range is inclusive.
            Assert.True(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "100"));
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "0"));
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "101"));
            // The value fails the digits-only rule even though 1 is inside the range.
            Assert.False(m_Chk.IsInputItem("SI_USR_SOUND_SET_NO", "1a"));
        }

        [Fact]
        public void TextsMustFitTheirLengthAndRequiredItemsMustBeFilled()
        {
            // BI_DEVICE_NAME: at most 24, required; BI_NODE_NO: 3 to 5 digits.
            Assert.True(m_Chk.IsInputItem("BI_DEVICE_NAME", new string('a', 24)));
            // One character over the limit is refused, and the empty value below fails because the
            // item is required.
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", new string('a', 25)));
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", ""));
            // Two digits is one short of the three-digit minimum, and six below is one over the
            // maximum.
            Assert.False(m_Chk.IsInputItem("BI_NODE_NO", "12"));
            Assert.True(m_Chk.IsInputItem("BI_NODE_NO", "12345"));
            Assert.False(m_Chk.IsInputItem("BI_NODE_NO", "123456"));
        }

        [Fact]
        public void TextsThatWouldBreakTheFileSeparatorsAreRefused()
        {
            // The triple ampersand is the field separator in stored values, so a text holding it
            // would split into extra fields.
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", "a&&&b"));
            // A leading ampersand is also refused by the item check.
            Assert.False(m_Chk.IsInputItem("BI_DEVICE_NAME", "&ab"));
            Assert.Equal(MessageCommon.MsgComErrSeparatorData, m_Chk.IsUnjustString("a&&&b"));
            Assert.Equal(MessageCommon.MsgComErrNewlineConvertCode, m_Chk.IsUnjustString("a#&#b"));
            // IsUnjustString returns a message constant on refusal and an empty string when the
            // text is fine, so a single ampersand passes.
            Assert.Equal(string.Empty, m_Chk.IsUnjustString("a&b"));
        }
        [Fact]
        public void FreshStationEmailRowWithAnAddressIsSavedFromTheListView()
        {
            m_Fx.EnsureSystem();
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("FU_SMTP_SERVER_NAME");
                var grid = (C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                // The IX-DV (0003) and an IX-MV7 (0001), whose Urgent Call trigger is set for the address.
                foreach (var no in new[] { "0003", "0001" })
                {
                    int row = ProgramFixture.RowOf(grid, no);
                    int col = grid.Cols["FU_DST_EMAIL_ADDR_1"].Index;
                    // CellEditable gets the same row, column and value that SetData writes on the
                    // next line.
                    Priv.Call(grid, "CellEditable", row, col, "guard@example.local"); // marks the row edited, as the grid's edit does
                    grid.SetData(row, col, "guard@example.local");
                }
                int mv7 = ProgramFixture.RowOf(grid, "0001");
                // Only row 0001 gets its first Urgent Call box checked; row 0003 only gets the
                // address.
                grid.SetCellCheck(mv7, grid.Cols["FU_URGENT_CALL_1"].Index, CheckEnum.Checked);
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // Exactly one box, the update-complete message, shows that the save check passed and
            // nothing else was reported.
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            Assert.Equal("guard@example.local", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0003", "FU_DST_EMAIL_ADDR_1")));
            Assert.Equal("guard@example.local", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_DST_EMAIL_ADDR_1")));
            // The writer packs the three addresses' flags (1 send, 2 not) and the subject.
            Assert.Equal("1&&&2&&&2&&&", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_URGENT_CALL")));
        }

        [Fact]
        public void EmptyAdministratorIdIsRefusedByTheListViewSave()
        {
            m_Fx.EnsureSystem();
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("BI_ADMIN_ID");
                var grid = (C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                // The administrator ID of row 0002 is cleared through the grid's own edit path.
                ProgramFixture.EditCell(grid, ProgramFixture.RowOf(grid, "0002"), grid.Cols["BI_ADMIN_ID"].Index, "");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // The save is refused with the list warning, so the database keeps the earlier ID.
            Assert.Equal(new[] { MessageCommon.MsgWarListUpdate }, Ui.Boxes);
            Assert.Equal("installer1", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, "0002", "BI_ADMIN_ID")));
        }

        [Fact]
        public void FreshStationLocationMessageRowPassesTheListViewSaveCheck()
        {
            m_Fx.EnsureSystem();
            Ui.Run(() =>
            {
                m_Fx.OpenListScreen("FU_LOCATION_MESSAGE_TALK_NO");
                var grid = (C1FlexGridBase)m_Fx.MainForm.MdiChildren[0].Controls["gdSysConf"];
                int row = ProgramFixture.RowOf(grid, "0003");
                // Key 1 gets a key and a message; keys 2-4 stay empty with their message None (0).
                foreach (var cv in new[] { ("FU_LOCATION_MESSAGE_KEY_AUTH_1", "1234"), ("FU_LOCATION_MESSAGE_KEY_NO_1", "Tone 3") })
                {
                    Priv.Call(grid, "CellEditable", row, grid.Cols[cv.Item1].Index, cv.Item2);
                    // The value goes in through CellEditable first and then SetData, the same
                    // order as in the email test.
                    grid.SetData(row, cv.Item1, cv.Item2);
                }
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // Each of the four keys is stored as key&&&message&&&. For key 1 the text Tone 3 is
            // saved as its number, 3, and the empty keys store an empty key and message 0.
            Assert.Equal(new[] { "1234&&&3&&&", "&&&0&&&", "&&&0&&&", "&&&0&&&" },
                ProgramFixture.WithDb(c => SQLCommon.ListSingleRead(c, "SELECT VALUE FROM Tbl0003 WHERE KEYNAME='FU_LOCATION_MESSAGE'")));
        }

        [Fact]
        public void FreshIxDvCallButtonValuesPassTheStationViewCheck()
        {
            m_Fx.EnsureSystem();
            string msg = string.Empty;
            bool ok = false;
            // The masters it calls have their addresses, as the IP allocation gives them.
            var masters = new[] { "0001", "0002" }.Select(no => MainDataList.TerminalBaseList[no].TerminalData).ToList();
            var before = masters.Select(t => t["NE_IPV4_SRC_ADDR"]).ToList();
            masters.ForEach(t => t["NE_IPV4_SRC_ADDR"] = "127.0.0.1" + masters.IndexOf(t));
            // The connection is always closed and the addresses restored in the finally block,
            // even when the check throws.
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                // The order matters: set the terminal number, fill defaults with SettingDataInit,
                // overlay the stored values, then publish them as MainDataList.TerminalList for
                // the screen to read.
                SSCommon.g_TerminalNumber = "0003"; // the IX-DV, as the New System wizard made it
                var data = new TerminalDataList();
                SSCommon.SettingDataInit(ref data);
                SSCommon.IsDBDataAllRead(c, "0003", ref data, false, null);
                MainDataList.TerminalList = data;
                Ui.Run(() =>
                {
                    using (var scr = new CallSetting("CA") { MdiParent = m_Fx.MainForm })
                    {
                        scr.Show();
                        // The check fills msg with the reason when it fails, and the assert below
                        // shows it.
                        ok = scr.IsInputData(c, ref msg);
                    }
                });
            }
            finally { SQLCommon.CloseDataBese(ref c); masters.ForEach(t => t["NE_IPV4_SRC_ADDR"] = before[masters.IndexOf(t)]); }
            Assert.True(ok, msg);
        }

        [Fact]
        public void FreshIxDaOptionInputValuesPassTheStationViewCheck()
        {
            m_Fx.EnsureSystem();
            // Creates a separate system with one terminal, so Keys.Single below finds exactly that
            // terminal and throws otherwise.
            m_Fx.CreateSystem("IxDa01", "txtIxda", "1");
            string msg = string.Empty;
            bool ok = false;
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                SSCommon.g_TerminalNumber = MainDataList.TerminalBaseList.Keys.Single(); // the IX-DA, as the wizard made it
                var data = new TerminalDataList();
                SSCommon.SettingDataInit(ref data);
                SSCommon.IsDBDataAllRead(c, SSCommon.g_TerminalNumber, ref data, false, null);
                MainDataList.TerminalList = data;
                Ui.Run(() =>
                {
                    using (var scr = new TerminalUtilSetting("CU") { MdiParent = m_Fx.MainForm })
                    {
                        scr.Show();
                        ok = scr.IsInputData(ref msg);
                    }
                });
            }
            finally { SQLCommon.CloseDataBese(ref c); m_Fx.LoadSystem(ProgramFixture.SystemName); }
            Assert.True(ok, msg);
        }

        [Fact]
        public void HostAddressCheckTakesA31BitMask()
        {
            // a /31 mask leaves one host bit: an ordinary address is a host address
            Assert.False(m_Chk.CheckHostIPv4Addr(IPAddress.Parse("192.168.1.10"), IPAddress.Parse("255.255.255.254")));
        }
    }
}
