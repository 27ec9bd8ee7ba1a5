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
        private readonly ProgramFixture m_Fx;
        public ListPanelTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>Opens a list screen with its panel as the menus do, runs <paramref name="act"/>, then closes it.</summary>
        private void OnScreen(Func<SQLiteConnection, ChildDisplay> screen, SSConst.MainPanel mode, Action<Parent> act)
        {
            Ui.Run(() =>
            {
                Parent p = m_Fx.MainForm;
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try
                {
                    SSCommon.g_EditFlag = false;
                    p.SwitchShowChildForm(screen(c), mode);
                    act(p);
                }
                finally
                {
                    SQLCommon.CloseDataBese(ref c);
                    foreach (Form f in p.MdiChildren) f.Dispose();
                }
            });
        }

        private static void Click(Control button) => Priv.Call(button, "OnClick", EventArgs.Empty);

        [Fact]
        public void PanelPagesRowsBackAndColumnsOnAndBack()
        {
            SupportSoftData sd = MainDataList.SupportData;
            int rows = sd.iTerminal_Disp_interval, cols = sd.iCols_interval_Address_Create;
            sd.iTerminal_Disp_interval = 1;
            sd.iCols_interval_Address_Create = 1;
            try
            {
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
                    Assert.Equal("0001", SSCommon.g_TerminalNumber);
                });

                SSCommon.g_TerminalDispRowsOffset = 0;
                SSCommon.g_TerminalDispColsOffset = 0;
                OnScreen(c => new ListAddressCreate(c), SSConst.MainPanel.IPTermAddressCreate, p =>
                {
                    BasePanel b = p.m_SelListPanel.m_BasePanel;
                    BaseGrid grid = ((ListAddressCreate)p.MdiChildren[0]).gdBase;
                    Func<string> firstColumnStation = () => Convert.ToString(grid.GetData(1, 5));
                    Assert.Equal("0001", firstColumnStation());
                    Click(b.btnButtonColsNext);
                    Assert.Equal("0002", firstColumnStation());
                    Assert.True(b.btnButtonColsPrev.Enabled);
                    Click(b.btnButtonColsPrev);
                    Assert.Equal("0001", firstColumnStation());
                });
            }
            finally
            {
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
                var screen = Assert.IsType<ListRegisteredNetworkCamera>(p.MdiChildren[0]);
                var h = screen.Handle; // the save reports progress through Invoke, as on the shown screen

                // The dialog's Get is answered by the station through the selected station; here its answer is put in place.
                var timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    var dlg = Application.OpenForms.OfType<NetworkCameraSearchRegistration>().FirstOrDefault();
                    if (dlg == null || !dlg.Visible) return;
                    timer.Stop();
                    Priv.Get<Dictionary<string, List<string>>>(dlg, "m_VideoList")[address] = new List<string> { "rtsp://127.0.0.20/live" };
                    Priv.Get<Dictionary<string, string[]>>(dlg, "m_Account")[address] = new[] { "camuser", "campass" };
                    Priv.Get<ListView>(dlg, "lvCamera").Items.Add(address, address, string.Empty).Checked = true;
                    Priv.Get<Dictionary<string, string>>(dlg, "m_SelectVideo")[address] = "rtsp://127.0.0.20/live";
                    Priv.Call(dlg, "btnOK_Click");
                };
                timer.Start();
                Click(Priv.Get<Button>(p.m_SelListPanel, "btnButton1"));
                timer.Dispose();
            });

            var cameras = new Dictionary<int, List<string>>();
            Assert.True(SSCommon.IsReadRegistedCamera(ref cameras));
            List<string> camera = cameras.Values.Single(v => v[6] == address);
            Assert.Equal(new[] { "camuser", "campass" }, camera.Skip(3).Take(2));
            Assert.Equal(new[] { "rtsp://127.0.0.20/live" }, SSCommon.ReadProfileList()[SSCommon.TryParseInt32(camera[0])]);
            Assert.False(SSCommon.g_EditFlag);
        }

        [Fact]
        public void LoadSettingFileBeforeAnyClickLoadsIntoTheFirstStation()
        {
            string src = null;
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try
            {
                SSCommon.WriteSettingFile(c, "0001", true);
                src = SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "LoadDirectory");
            }
            finally { SQLCommon.CloseDataBese(ref c); }
            string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "load-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, Path.GetFileName(src.Replace('\\', '/')));
            File.WriteAllLines(file, File.ReadAllLines(src).Select(l => l.StartsWith("BI_DEVICE_NAME=") ? "BI_DEVICE_NAME=\"Loaded\"" : l));

            string status = null;
            Ui.Run(() =>
            {
                using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                {
                    Priv.SetText(scr, "txtReference", file);
                    Priv.Call(scr, "btnLoadStart_Click");
                    status = Convert.ToString(Priv.Get<C1.Win.C1FlexGrid.C1FlexGrid>(scr, "m_Grid").GetData(1, 5));
                }
            });
            Assert.Equal(SSConstLanguage.LanguageData.StGridFin, status);
            Assert.Equal("Loaded", SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "BI_DEVICE_NAME"));
        }
    }
}
