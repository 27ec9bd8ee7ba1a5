using System.Collections.Generic;
using System.IO;
using System.Data.SQLite;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Controls;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Station templates: a new station's defaults and the keys a station keeps when another is deleted.</summary>
    [Collection("Program")]
    public class TemplateTests
    {
        private readonly ProgramFixture m_Fx;
        public TemplateTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        [Fact]
        public void NewStationSettingsScreenPassesItsCheckWithTheTemplateDefaults()
        {
            string msg = string.Empty;
            bool ok = false;
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                // Station View loads the chosen station's data as Parent does, then opens its DS screen.
                SSCommon.g_TerminalNumber = "0001";
                var data = new TerminalDataList();
                SSCommon.SettingDataInit(ref data);
                SSCommon.IsDBDataAllRead(c, "0001", ref data, false, null);
                MainDataList.TerminalList = data;
                Ui.Run(() =>
                {
                    using (var scr = new BodyEquipmentSetting("DS") { MdiParent = m_Fx.MainForm })
                    {
                        scr.Show();
                        ok = scr.IsInputData(c, ref msg);
                    }
                });
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            Assert.True(ok, msg);
        }

        [Fact]
        public void DeletingAStationLeavesTheOtherStationsKeys()
        {
            m_Fx.CopySystem("Del01");
            Select("Del01");
            try
            {
                var stations = new[] { "0001", "0002" };
                var before = stations.ToDictionary(no => no, Read);
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try
                {
                    // What the Delete Stations dialog's worker does for station 0003.
                    var del = new List<string> { "0003" };
                    foreach (string no in stations)
                    {
                        SSCommon.NodeInformationClear(c, no, del, true, false);
                    }
                    Assert.True(SSCommon.DeleteNodeNo(c, "0003", false));
                    // 0001's address book named 0003 before the delete; that entry of the multi-row key goes with it.
                    Assert.Equal("0", SQLCommon.SingleRead(c, "SELECT COUNT(*) FROM Tbl0001 WHERE KEYNAME='SI_ADDRESS_BOOK_VER3' AND VALUE LIKE 'Tbl0003%'"));
                    Assert.Equal("0", SQLCommon.SingleRead(c, "SELECT COUNT(*) FROM TermNoList WHERE TERMNO='0003'"));
                }
                finally { SQLCommon.CloseDataBese(ref c); }
                // Every setting of the other stations reads back as before (an absent key reads as empty), but for
                // values that named 0003 and the mark each rewritten section gets (*_SET_FROM_SUPPORTSOFT=1).
                foreach (string no in stations)
                {
                    var after = Read(no);
                    Assert.Empty(before[no].Where(kv => !kv.Value.Contains("0003") && !kv.Key.EndsWith("_SET_FROM_SUPPORTSOFT") && (after.TryGetValue(kv.Key, out string v) ? v : "") != kv.Value)
                        .Select(kv => kv.Key + "=" + kv.Value));
                }
            }
            finally
            {
                Select(ProgramFixture.SystemName);
            }
        }

        [Fact]
        public void MaxCallTimeReadsBackAfterItsSectionIsRewritten()
        {
            m_Fx.CopySystem("Ds01");
            Select("Ds01");
            try
            {
                // What the DS screen's save hands over: "set time" (0) and the seconds in the text key.
                var data = new TerminalDataList();
                SSCommon.SettingDataInit(ref data);
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try
                {
                    SSCommon.IsDBDataAllRead(c, "0001", ref data, false, null);
                    SSCommon.TDataListWrite(ref data, "DS_MAX_CALL_TIME", "0");
                    SSCommon.TDataListWrite(ref data, "DS_MAX_CALL_TIME_TEXT", "60");
                    SSCommon.ReadWriteSettingFile(c, "0001", data, null, new List<string> { "DS" }, false, null, null, false);
                }
                finally { SQLCommon.CloseDataBese(ref c); }
                var after = Read("0001");
                Assert.Equal("0", after["DS_MAX_CALL_TIME"]);
                Assert.Equal("60", after["DS_MAX_CALL_TIME_TEXT"]);
            }
            finally
            {
                Select(ProgramFixture.SystemName);
            }
        }

        [Fact]
        public void EveryTemplateValueOfAComboBoundKeyIsAValueOfItsCombo()
        {
            // Each template key gets its List View column and combo as SetColComboBox gives them. A blank is "not set";
            // a time with a _TEXT or _FOR_JATE key holds seconds, which the grid splits into the select and the text.
            var wrong = new List<string>();
            Ui.Run(() =>
            {
                foreach (string file in Directory.GetFiles(Path.Combine(m_Fx.AppPath, "Template"), "TemplateSettingFile_*_ENG.txt"))
                {
                    var lines = File.ReadAllLines(file).Select(l => l.Split(new[] { '=' }, 2)).Where(kv => kv.Length == 2).GroupBy(kv => kv[0]).ToDictionary(g => g.Key, g => g.First()[1]); // a list key repeats its line
                    using (var grid = new SystemConfigGrid())
                    {
                        foreach (var kv in lines.Where(kv => kv.Value != "" && !lines.ContainsKey(kv.Key + "_TEXT") && !lines.ContainsKey(kv.Key + "_FOR_JATE")))
                        {
                            var col = grid.Cols.Add();
                            col.Name = kv.Key;
                            Priv.Call(grid, "SetColComboBox", kv.Key);
                            var items = col.DataMap?.Keys.Cast<object>() ?? (col.Editor as ComboBox)?.Items.Cast<object>();
                            if (items != null && !items.Any(i => i.ToString() == kv.Value))
                                wrong.Add(Path.GetFileName(file) + " " + kv.Key + "=" + kv.Value);
                        }
                    }
                }
            });
            Assert.True(wrong.Count == 0, string.Join("\n", wrong));
        }

        [Fact]
        public void NewIxSpmicFunctionSavePasses()
        {
            m_Fx.CopySystem("Spm01");
            Select("Spm01");
            try
            {
                ProgramFixture.WithDb(c => Ui.Run(() => // added as the setup wizard does, on its open database
                {
                    using (var dlg = new TerminalAddExtensions(false))
                    {
                        var h = dlg.Handle;
                        Priv.Get<ComboBox>(dlg, "cmbDeviceType").SelectedItem = "IX-SPMIC";
                        Priv.SetText(dlg, "txtNumber", "1");
                        Priv.Call(dlg, "btnAdd_Click");
                        Priv.Call(dlg, "btnExe_Click");
                    }
                    return 0;
                }));
                Select("Spm01"); // reopened, as after a restart
                Ui.Run(() =>
                {
                    // Edit > Station View, the new IX-SPMIC, Function Settings > E-mail: a server name alone, saved
                    Control scr = m_Fx.OpenStationScreen(ProgramFixture.NumberOf("IX-SPMIC"), "FU_SMTP_SERVER_NAME");
                    All(scr).OfType<BaseTextBox>().First(t => t.KeyName == "FU_SMTP_SERVER_NAME").Text = "mail.example.com";
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            }
            finally
            {
                Select(ProgramFixture.SystemName);
            }
        }

        [Fact]
        public void NewIxSpmicIndicatorPickIsStoredByItsFirstSave()
        {
            m_Fx.CreateSystem("SpmInd", "txtIxwma", "1", "txtIxspmic", "1");
            try
            {
                System.Func<string, Control> stationView = key => m_Fx.OpenStationScreen(ProgramFixture.NumberOf("IX-SPMIC"), key);
                Ui.Run(() =>
                {
                    // An earlier save of the station: Edit > Station View, the IX-SPMIC, E-mail, a server name, saved
                    All(stationView("FU_SMTP_SERVER_NAME")).OfType<BaseTextBox>().First(t => t.KeyName == "FU_SMTP_SERVER_NAME").Text = "mail.example.com";
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Select("SpmInd"); // reopened, as after a restart
                MainDataList.TerminalBaseList[ProgramFixture.NumberOf("IXW-MA")].TerminalData["NE_IPV4_SRC_ADDR"] = "192.168.1.12"; // as the IP allocation gives it
                Ui.Run(() =>
                {
                    // Station View, the IX-SPMIC, Emergency Call Connection: Indicator No.1 the IXW-MA, Relay Output Number 2, saved
                    Control scr = stationView("FU_TOILET_CONNECTED_CHANNEL");
                    var link = Priv.Get<ToiletLinkSetting>(scr, "m_ToiletLink");
                    var pick = new Timer { Interval = 100 };
                    pick.Tick += (s, e) =>
                    {
                        var dlg = Application.OpenForms.OfType<TerminalSelect>().FirstOrDefault(f => f.Visible);
                        if (dlg == null) return;
                        pick.Stop();
                        Priv.Get<ListView>(dlg, "lvList").Items[ProgramFixture.NumberOf("IXW-MA")].Selected = true;
                        Priv.Call(dlg, "btnOK_Click");
                    };
                    pick.Start();
                    Priv.Call(scr, "ToiletLink_btnSelectTerminal_Click", link.btnIndSelection01, System.EventArgs.Empty);
                    pick.Dispose();
                    link.cmbIndOutputNo01.Text = "2";
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                    m_Fx.MenuEdit("EDIT_LIST");
                });
                Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
                Assert.Equal("2&&&Tbl" + ProgramFixture.NumberOf("IXW-MA"), ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, ProgramFixture.NumberOf("IX-SPMIC"), "FU_TOILET_DISPLAY_SET1")));
            }
            finally
            {
                Select(ProgramFixture.SystemName);
            }
        }

        private static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));

        /// <summary>A station's settings as the program reads them from the db.</summary>
        private static Dictionary<string, string> Read(string no)
        {
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                var data = new TerminalDataList();
                SSCommon.SettingDataInit(ref data);
                SSCommon.IsDBDataAllRead(c, no, ref data, false, null);
                return new Dictionary<string, string>(data.TerminalData);
            }
            finally { SQLCommon.CloseDataBese(ref c); }
        }

        private void Select(string name)
        {
            Ui.Run(() =>
            {
                using (var dlg = new SystemSelect(m_Fx.MainForm, true))
                {
                    Priv.Get<ComboBox>(dlg, "cmbSystem").SelectedItem = name;
                    Priv.Call(dlg, "btnExe_Click");
                }
            });
            Assert.Equal(name, MainDataList.SystemData.SystemName);
        }
    }
}
