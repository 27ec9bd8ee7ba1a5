/*
 * Drives the program's setup dialogs against a loaded copy of the shared fixture system and checks
 * the database, the setting folders and the in-memory station list they leave behind. Most tests
 * copy the system under a new name and load it through OnCopy, which reloads the fixture system
 * afterwards so later tests start from the same state. RunWizardRenumber steers the modal setup
 * wizard with a UI timer that clicks whichever dialog is on top. The restore tests start fake
 * stations on loopback listeners, which answer the command protocol and serve a gzipped setting
 * file over TLS while the restore dialog runs.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Sql;
using SupportTool.Transmissions;
using Xunit;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Tests
{
    /// <summary>System setup: renumbering and adding stations (wizard dialogs), restoring a system from its stations.</summary>
    [Collection("Program")]
    public class SetupTests
    {
        /// <summary>
        /// Shared by every test in the "Program" collection. The constructor makes sure the fixture
        /// system exists, which creates it only on the first call.
        /// </summary>
        private readonly ProgramFixture m_Fx;
        public SetupTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Returns the single value the query yields, for example one VALUE cell of a station
        /// table.
        /// </summary>
        private static string Read(SQLiteConnection c, string sql) => SQLCommon.SingleRead(c, sql);

        /// <summary>Runs <paramref name="body"/> on a copy of the fixture's system, loaded as File > Open System does.</summary>
        private void OnCopy(string name, Action<SQLiteConnection> body)
        {
            // The copy's folder and database are written first, so the load that follows finds
            // them on disk.
            m_Fx.CopySystem(name);
            m_Fx.LoadSystem(name);
            // Uses the program's shared connection if loading the copy left one open, and opens
            // one otherwise.
            SQLiteConnection c = SQLConst.g_SqlConn ?? SQLCommon.OpenDataBese(true);
            try { body(c); }
            finally
            {
                // Runs even when the body fails, and then reloads the fixture system so the next
                // test does not work on the copy.
                SQLCommon.CloseDataBese(ref c);
                m_Fx.LoadSystem(ProgramFixture.SystemName);
            }
        }

        /// <summary>
        /// Renumbers station 0003 to 0009 in the System Details grid. Column 0 holds the current
        /// number and column 1 the new one.
        /// </summary>
        [Fact]
        public void SystemDetailsRenumberMovesTheStationsSettingsToItsNewNumber()
        {
            OnCopy("Renumber", c =>
            {
                // The device name and unlock key are read before the renumber, so the test can
                // check that the new table carries them over unchanged.
                string name = Read(c, "SELECT VALUE FROM Tbl0003 WHERE KEYNAME='BI_DEVICE_NAME'");
                string key = Read(c, "SELECT VALUE FROM Tbl0003 WHERE KEYNAME='FU_UNLOCK_KEY'");
                Ui.Run(() =>
                {
                    using (var dlg = new SystemDetailSettingDialog(c, m_Fx.MainForm))
                    {
                        var grid = Priv.Get<C1FlexGrid>(dlg, "gdTerList");
                        for (int r = 1; r < grid.Rows.Count; r++)
                            if ((string)grid.GetData(r, 0) == "0003") grid.SetData(r, 1, "0009");
                        Priv.Call(dlg, "btnExe_Click");
                        Assert.Equal(SystemConfigDialog.CloseMode.OK, dlg.ClosedMode);
                    }
                });
                Assert.Empty(Ui.Boxes);
                // After the move, TermNoList maps 0009 to Tbl0009. Neither the old TermNoList row
                // nor the old table remains.
                Assert.Equal("Tbl0009", Read(c, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='0009'"));
                Assert.Equal("0", Read(c, "SELECT count(*) FROM TermNoList WHERE TERMNO='0003'"));
                Assert.Equal("0", Read(c, "SELECT count(*) FROM sqlite_master WHERE name='Tbl0003'"));
                Assert.Equal("0009", Read(c, "SELECT VALUE FROM Tbl0009 WHERE KEYNAME='BI_NODE_NO'"));
                Assert.Equal(name, Read(c, "SELECT VALUE FROM Tbl0009 WHERE KEYNAME='BI_DEVICE_NAME'"));
                Assert.Equal(key, Read(c, "SELECT VALUE FROM Tbl0009 WHERE KEYNAME='FU_UNLOCK_KEY'"));
                // The in-memory station list is checked as well as the database, with the
                // renumbered key in place of 0003.
                Assert.Equal(new[] { "0001", "0002", "0009" }, MainDataList.TerminalBaseList.Keys.OrderBy(k => k));
            });
        }

        /// <summary>
        /// Tools > System Setup Wizard: one System Details pass renumbers the stations, then (with <paramref name="stations"/>)
        /// Delete Stations and Add Stations, each dialog handed to it; Next completes, the upload step is left.
        /// </summary>
        // The wizard renumbers, deletes the station now numbered `delete`, then adds `count` IX-DVs; returns their numbers.
        private List<string> DeleteThenAdd(Dictionary<string, string> renumber, string delete, string count)
        {
            // Stays null unless the Add Stations dialog is reached. It is filled there from the
            // grid before that dialog's execute button is pressed.
            List<string> added = null;
            // RunWizardRenumber calls this callback once for the Delete Stations dialog and once
            // for the Add Stations dialog, in that order.
            RunWizardRenumber(renumber, f =>
            {
                var grid = Priv.Get<C1FlexGrid>(f, "gdTerList");
                // In the delete dialog, column 1 holds the station number, so the row showing
                // `delete` is checked.
                if (f is TerminalDelete)
                {
                    for (int r = 1; r < grid.Rows.Count; r++)
                        if ((string)grid.GetData(r, 1) == delete) grid.SetCellCheck(r, 0, CheckEnum.Checked);
                    Priv.Call(f, "btnExe_Click");
                    return;
                }
                // This branch is the Add Stations dialog. It picks the device type and count, and
                // btnAdd_Click fills the grid with the numbers that will be assigned.
                Priv.Get<ComboBox>(f, "cmbDeviceType").SelectedItem = "IX-DV";
                Priv.SetText(f, "txtNumber", count);
                Priv.Call(f, "btnAdd_Click");
                // Rows start at 1 to skip the header row. Column 0 holds each new station's
                // number.
                added = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => (string)grid.GetData(r, 0)).ToList();
                Priv.Call(f, "btnExe_Click");
            });
            return added;
        }

        /// <summary>
        /// When stations is null, the wizard only renumbers and then presses Next. When it is
        /// given, the delete and add steps run between the renumber and Next.
        /// </summary>
        private void RunWizardRenumber(Dictionary<string, string> renumber, Action<Form> stations = null)
        {
            // Set once the System Details grid has been edited. Before that, the wizard's button
            // that opens System Details is the only one pressed.
            bool renumbered = false;
            // The station steps are queued in order: delete, then add. They are dequeued one per
            // wizard turn after the renumber.
            var steps = new Queue<string>(stations == null ? new string[0] : new[] { "btnTermDel_Click", "btnTerAdd_Click" });
            Ui.Run(() =>
            {
                // The timer is started before the wizard opens. Its ticks then act on whichever
                // visible form is on top while the wizard and its child dialogs are open.
                var t = new Timer { Interval = 300 };
                t.Tick += (s, e) =>
                {
                    // Only visible forms count, and the last one in Application.OpenForms is taken
                    // as the dialog currently waiting for input.
                    var forms = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
                    // A visible message box makes the tick do nothing, so the driver waits for it
                    // to be closed before touching the dialog underneath.
                    if (forms.Any(f => f.GetType().Name == "MessageBoxForm")) return;
                    var top = forms.LastOrDefault();
                    // The renumbered flag keeps this to a single pass: the map is applied to
                    // System Details only once, even if the dialog is seen again.
                    if (top is SystemDetailSettingDialog sd && !renumbered)
                    {
                        renumbered = true;
                        var grid = Priv.Get<C1FlexGrid>(sd, "gdTerList");
                        for (int r = 1; r < grid.Rows.Count; r++)
                            if (renumber.ContainsKey((string)grid.GetData(r, 0))) grid.SetData(r, 1, renumber[(string)grid.GetData(r, 0)]);
                        Priv.Call(sd, "btnExe_Click");
                    }
                    else if (top is SystemConfigDialog w && w.Tag == null)
                    {
                        // The Tag marks the wizard as clicked, so later ticks leave it alone until
                        // the posted handler clears the Tag again.
                        w.Tag = "clicked";
                        // Order of choices: System Details first, then the queued station steps,
                        // then Next. For example, with stations given the sequence is
                        // btnSystemSetting_Click, btnTermDel_Click, btnTerAdd_Click,
                        // btnNext_Click.
                        string handler = !renumbered ? "btnSystemSetting_Click" : steps.Count > 0 ? steps.Dequeue() : "btnNext_Click";
                        // Posted with BeginInvoke so the handler, and any dialog it opens, runs
                        // after this tick returns. The Tag stays set after Next, so the wizard is
                        // not clicked again.
                        w.BeginInvoke((MethodInvoker)(() => { Priv.Call(w, handler); if (handler != "btnNext_Click") w.Tag = null; }));
                    }
                    else if ((top is TerminalDelete || top is TerminalAddExtensions) && top.Tag == null)
                    {
                        // Marked before posting, so the callback is handed each station dialog
                        // only once.
                        top.Tag = "done";
                        top.BeginInvoke((MethodInvoker)(() => stations(top)));
                    }
                    else if (top is SettingFileUploadingDialog up && up.Tag == null)
                    {
                        // The upload step is cancelled rather than run, which leaves the tested
                        // changes on disk without sending anything.
                        up.Tag = "cancelled";
                        up.BeginInvoke((MethodInvoker)(() => Priv.Get<Button>(up, "btnCancel").PerformClick()));
                    }
                };
                t.Start();
                // Opens the setup wizard the way the Tools menu does. The timer is disposed once
                // this call returns, so no tick outlives the wizard.
                Priv.Call(m_Fx.MainForm, "WizardMenu", "SupportTool.Dialogs.SystemConfigDialog", true, false);
                t.Dispose();
            });
            // Fails the test if the System Details dialog never appeared, meaning no renumber was
            // applied.
            Assert.True(renumbered);
        }

        [Fact]
        public void WizardRenumberKeepsTheStationsScheduleFolder()
        {
            OnCopy("RenumberWizard", c =>
            {
                // The loaded copy's Setting folder holds one subfolder per station number.
                string setting = SSCommon.g_LoadSystemDirectry + "\\Setting\\";
                Directory.CreateDirectory(setting + "0003");
                File.WriteAllText(setting + "0003\\SCHED_REC.txt", "schedule of 0003");
                RunWizardRenumber(new Dictionary<string, string> { { "0003", "0009" } });
                Assert.Equal("Tbl0009", ProgramFixture.WithDb(db => Read(db, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='0009'")));
                Assert.Equal("schedule of 0003", File.ReadAllText(setting + "0009\\SCHED_REC.txt"));
                // The folder must be moved, not copied: nothing may remain under the old number.
                Assert.False(Directory.Exists(setting + "0003"));
            });
        }

        /// <summary>
        /// 0001 and 0002 name each other's tables in their transfer schedules, and both are
        /// renumbered at once. A swap done in the wrong order could leave a schedule pointing at
        /// the wrong table.
        /// </summary>
        [Fact]
        public void WizardRenumberOfTwoStationsNamingEachOtherKeepsTheirTransferDestinations()
        {
            OnCopy("RenumberTransfer", c =>
            {
                string setting = SSCommon.g_LoadSystemDirectry + "\\Setting\\";
                foreach (var own in new[] { new[] { "0001", "0002" }, new[] { "0002", "0001" } })
                {
                    Directory.CreateDirectory(setting + own[0]);
                    // Each file's transfer entry names the other station's table. For example,
                    // 0001's names Tbl0002, and after the renumber it must name Tbl0012.
                    File.WriteAllText(setting + own[0] + "\\SCHED_TRANSFER_DATA.txt",
                        "TS_CALL_REPORT_TRANSFER=\"1\"\r\nTS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&08:00&&&17:00&&&Tbl" + own[1] + string.Concat(Enumerable.Repeat("&&&", 10)) + "\"\r\n");
                }
                RunWizardRenumber(new Dictionary<string, string> { { "0001", "0011" }, { "0002", "0012" } });
                Assert.Contains("&&&Tbl0012&&&", File.ReadAllText(setting + "0011\\SCHED_TRANSFER_DATA.txt"));
                Assert.Contains("&&&Tbl0011&&&", File.ReadAllText(setting + "0012\\SCHED_TRANSFER_DATA.txt"));
            });
        }

        [Fact]
        public void WizardRenumberDeleteAndAddInOneSessionMakeTheAddedStationsWhole()
        {
            OnCopy("RenumberDeleteAdd", c =>
            {
                // 0003 is renumbered to 0009, 0009 is deleted, and then two stations of the added
                // device type are created in the same wizard session.
                List<string> added = DeleteThenAdd(new Dictionary<string, string> { { "0003", "0009" } }, "0009", "2");
                // 0003 was renumbered to 0009, which was deleted: its old number is free again and added first.
                Assert.Equal(new[] { "0003", "0004" }, added);
                Assert.Equal(new[] { "0001", "0002", "0003", "0004" }, MainDataList.TerminalBaseList.Keys.OrderBy(k => k));
                foreach (string no in added)
                {
                    // Looks up each added station's table through TermNoList, then checks that the
                    // table's BI_NODE_NO matches the station number.
                    Assert.Equal(no, ProgramFixture.WithDb(db => Read(db, "SELECT VALUE FROM " + Read(db, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='" + no + "'") + " WHERE KEYNAME='BI_NODE_NO'")));
                    // Each added station must also get its own Setting folder.
                    Assert.True(Directory.Exists(SSCommon.g_LoadSystemDirectry + "\\Setting\\" + no));
                }
            });
        }

        [Fact]
        public void WizardDeleteThenAddLeavesTheAddedStationNoTransferDestination()
        {
            // Station 0001's transfer schedule names Tbl0002 and Tbl0003. Station 0003 is then
            // deleted and one station is added, and the added station reuses Tbl0003.
            OnCopy("DeleteAddTransfer", c =>
            {
                string file = SSCommon.g_LoadSystemDirectry + "\\Setting\\0001\\SCHED_TRANSFER_DATA.txt";
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "TS_CALL_REPORT_TRANSFER=\"1\"\r\nTS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&08:00&&&17:00&&&Tbl0002&&&Tbl0003"
                    + string.Concat(Enumerable.Repeat("&&&", 9)) + "\"\r\n");
                DeleteThenAdd(new Dictionary<string, string>(), "0003", "1");
                // The added station takes the deleted one's number and table.
                Assert.Equal("Tbl0003", ProgramFixture.WithDb(db => Read(db, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='0003'")));
                string text = File.ReadAllText(file);
                // The reference to the kept station survives.
                Assert.Contains("&&&Tbl0002&&&", text);
                // The deleted station's table name is removed, so the new station that now owns
                // Tbl0003 does not become a transfer destination.
                Assert.DoesNotContain("Tbl0003", text);
            });
        }

        /// <summary>
        /// Adds two stations through the dialog directly, without the wizard, and checks their
        /// tables against the device type's template file.
        /// </summary>
        [Fact]
        public void AddStationsFillsTheirTablesFromTheTemplateWithTheirOwnUnlockKeys()
        {
            OnCopy("Add", c =>
            {
                List<string> numbers = null;
                Ui.Run(() =>
                {
                    using (var dlg = new TerminalAddExtensions(false))
                    {
                        var h = dlg.Handle; // the workers report progress through it
                        Priv.Get<ComboBox>(dlg, "cmbDeviceType").SelectedItem = "IX-DV";
                        Priv.SetText(dlg, "txtNumber", "2");
                        Priv.Call(dlg, "btnAdd_Click");
                        var grid = Priv.Get<C1FlexGrid>(dlg, "gdTerList");
                        numbers = Enumerable.Range(1, grid.Rows.Count - 1).Select(r => (string)grid.GetData(r, 0)).ToList();
                        Priv.Call(dlg, "btnExe_Click");
                    }
                });
                Assert.Empty(Ui.Boxes);
                Assert.Equal(2, numbers.Count);
                string template = SSCommon.GetTemplateSettingFile("IX-DV");
                // Template keys are the text before '=' on non-comment lines. Schedule keys and
                // TS_CALL_REPORT_TRANSFER are left out of the comparison.
                var templateKeys = File.ReadAllLines(template).Where(l => l.Contains("=") && !l.StartsWith("#"))
                    .Select(l => l.Substring(0, l.IndexOf('='))).Where(k => !SSConst.aryScheduleKeyName.Contains(k) && k != "TS_CALL_REPORT_TRANSFER").Distinct().ToList();
                var keys = new List<string>();
                foreach (string no in numbers)
                {
                    string table = Read(c, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='" + no + "'");
                    var stored = SQLCommon.ListSingleRead(c, "SELECT DISTINCT KEYNAME FROM " + table);
                    // Every remaining template key must be present in each station's table. The
                    // table may contain extra keys.
                    Assert.Empty(templateKeys.Except(stored));
                    Assert.Equal(no, Read(c, "SELECT VALUE FROM " + table + " WHERE KEYNAME='BI_NODE_NO'"));
                    keys.Add(Read(c, "SELECT VALUE FROM " + table + " WHERE KEYNAME='FU_UNLOCK_KEY'"));
                    keys.Add(Read(c, "SELECT VALUE FROM " + table + " WHERE KEYNAME='CU_CONTACT_OUTPUT_1_UNLOCK_KEY'"));
                }
                // Two unlock keys per station, for two stations, gives four values. Each must be
                // exactly 20 digits, and all four must differ.
                Assert.All(keys, k => Assert.Matches("^[0-9]{20}$", k));
                Assert.Equal(keys.Count, keys.Distinct().Count());
            });
        }

        // --- Restore: stations on 127.0.0.x that hold a (gzipped) setting file and serve it as the program asks ---

        private const int ID = TransConst.MESSAGESIZE_COMMAND;
        /// <summary>
        /// Offset of the byte the fake station takes as the message length: the command field, two
        /// size-44 fields and one size-3 field come before it.
        /// </summary>
        private const int SIZE = ID + TransConst.MESSAGESIZE_SIZE_44 * 2 + TransConst.MESSAGESIZE_SIZE_3;
        /// <summary>
        /// Header length: the length byte's offset plus the width of the body message-size field.
        /// Reading stops only after this many bytes have arrived.
        /// </summary>
        private const int HEADER = SIZE + TransConst.MESSAGESIZE_BODY_MSGSIZE;

        /// <summary>
        /// A station for the restore: answers the TCP commands (setting download 000B names the file it holds, or
        /// fails with <paramref name="result"/>) and serves its file over the IX-SOFT file transfer.
        /// </summary>
        private static Task Station(TcpListener commands, TcpListener files, X509Certificate2 cert, string fileName, byte[] file, int result)
        {
            // Command loop: accepts one connection per request, reads it, writes a fixed 256-byte
            // reply and closes the connection.
            var cmd = Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client;
                    // Stopping the listener in Restore's finally makes AcceptTcpClient throw,
                    // which ends this task.
                    try { client = commands.AcceptTcpClient(); } catch (SocketException) { return; }
                    using (client)
                    {
                        var s = client.GetStream();
                        var buf = new byte[4096];
                        // Reads until both the header and the length named by the byte at SIZE
                        // have arrived. The buffer holds at most 4096 bytes.
                        int n = 0;
                        while (n < HEADER || n < buf[SIZE]) n += s.Read(buf, n, buf.Length - n);
                        var reply = new byte[256];
                        // The reply echoes the first two bytes of the request, with the low bit of
                        // the first one set.
                        reply[0] = (byte)(buf[0] | 0x01);
                        reply[1] = buf[1];
                        if (buf[1] == 0x0B)
                        {
                            // The result code goes into bytes 2 and 3, high byte first. For
                            // example, 0x0001 gives 0 and 1. The held file's name starts at byte
                            // 8.
                            reply[2] = (byte)(result >> 8); reply[3] = (byte)result;
                            Encoding.UTF8.GetBytes(fileName).CopyTo(reply, 8);
                        }
                        s.Write(reply, 0, reply.Length);
                    }
                }
            });
            // File-transfer loop: one TLS session per request, serving the single held file.
            var ft = Task.Run(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = files.AcceptTcpClient(); } catch (SocketException) { return; }
                    using (client)
                    using (var ssl = new SslStream(client.GetStream()))
                    {
                        // Server-side TLS 1.2 with the test certificate. No client certificate is
                        // requested and revocation is not checked.
                        ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                        // One leading byte of the request is read and discarded.
                        ssl.ReadByte();
                        var r = new BinaryReader(ssl);
                        byte[] kind = r.ReadBytes(4);
                        // Request layout: 4 kind bytes, then a 2-byte big-endian name length, then
                        // the name itself, then 8 further bytes that are skipped.
                        string name = Encoding.UTF8.GetString(r.ReadBytes((int)Num(r.ReadBytes(2))));
                        r.ReadBytes(8);
                        // Status byte 0 when the requested name matches the held file, 1
                        // otherwise. The file is sent in either case.
                        ssl.WriteByte((byte)(name == fileName ? 0 : 1));
                        var frame = new MemoryStream();
                        frame.Write(kind, 0, 4);
                        frame.Write(new byte[2], 0, 2);
                        // Response frame: the request's 4 kind bytes, 2 zero bytes, the file
                        // length as 8 big-endian bytes, then the gzipped file.
                        frame.Write(Big(BitConverter.GetBytes((long)file.Length)), 0, 8);
                        frame.Write(file, 0, file.Length);
                        frame.WriteTo(ssl);
                        ssl.Flush();
                    }
                }
            });
            return Task.WhenAll(cmd, ft);
        }

        /// <summary>
        /// BitConverter's bytes are reversed on little-endian machines, so the length always goes
        /// out high byte first.
        /// </summary>
        private static byte[] Big(byte[] b) { if (BitConverter.IsLittleEndian) Array.Reverse(b); return b; }
        /// <summary>
        /// Folds bytes high-first. For example, {0x00, 0x10} gives 16.
        /// </summary>
        private static long Num(byte[] b) => b.Aggregate(0L, (n, x) => (n << 8) | x);

        private static byte[] Gzip(string text)
        {
            var ms = new MemoryStream();
            // Disposing the GZipStream writes the gzip trailer. ToArray still works on the
            // MemoryStream after it is closed.
            using (var gz = new GZipStream(ms, CompressionMode.Compress)) { var b = Encoding.UTF8.GetBytes(text); gz.Write(b, 0, b.Length); }
            return ms.ToArray();
        }

        /// <summary>Restores system <paramref name="name"/> from IX-SOFT stations on 127.0.0.1 and 127.0.0.3 (number, name, result code).</summary>
        private void Restore(string name, params (string no, string device, int result)[] stations)
        {
            // The certificate file lives in the test output's Data folder and is opened with its
            // password.
            var cert = new X509Certificate2(Path.Combine(m_Fx.AppPath, "Data", "station.pfx"), "test");
            string[] template = File.ReadAllLines(SSCommon.GetTemplateSettingFile("IX-SOFT"));
            var listeners = new List<TcpListener>();
            // The configured ports are saved here and restored in the finally, because the loop
            // below overwrites them.
            int tcp = MainDataList.SupportData.iTCPPortNumber, files = MainDataList.SupportData.iTCPFileTransferPortNumber;
            try
            {
                for (int i = 0; i < stations.Length; i++)
                {
                    // The first station uses one loopback address and any further station a second
                    // one, matching the addresses entered in the grid below.
                    var address = IPAddress.Parse(i == 0 ? "127.0.0.1" : "127.0.0.3");
                    // The first station binds port 0 so the system picks a free port. That port is
                    // then stored, so the second station binds the same ports on its own address.
                    var cmd = new TcpListener(address, i == 0 ? 0 : MainDataList.SupportData.iTCPPortNumber);
                    var ft = new TcpListener(address, i == 0 ? 0 : MainDataList.SupportData.iTCPFileTransferPortNumber);
                    cmd.Start(); ft.Start();
                    listeners.Add(cmd); listeners.Add(ft);
                    MainDataList.SupportData.iTCPPortNumber = ((IPEndPoint)cmd.LocalEndpoint).Port;
                    MainDataList.SupportData.iTCPFileTransferPortNumber = ((IPEndPoint)ft.LocalEndpoint).Port;
                    var st = stations[i];
                    // The station's setting file is the template with its node number and device
                    // name replaced. For example, ("0101", "Lobby", 0) gives BI_NODE_NO="0101".
                    string text = string.Join("\r\n", template.Select(l => l.StartsWith("BI_NODE_NO=") ? "BI_NODE_NO=\"" + st.no + "\""
                        : l.StartsWith("BI_DEVICE_NAME=") ? "BI_DEVICE_NAME=\"" + st.device + "\"" : l));
                    // The station's tasks keep running until the finally stops its listeners.
                    Station(cmd, ft, cert, "config" + stations[i].no + ".txt.gz", Gzip(text), stations[i].result);
                }
                Ui.Run(() =>
                {
                    using (var dlg = new SystemRestore(m_Fx.MainForm, false))
                    {
                        // Creating the handle lets the dialog's worker marshal its progress back
                        // to the UI thread.
                        var h = dlg.Handle; // the worker reports through it
                        Priv.SetText(dlg, "txtSysName", name);
                        // Row 0 is the header, so station i goes in row i + 1. Columns hold the
                        // check box, number, device type (as user data), address and login.
                        var grid = Priv.Get<C1FlexGrid>(dlg, "gdTerList");
                        for (int i = 0; i < stations.Length; i++)
                        {
                            // a row as the search fills it
                            grid.Rows.Add();
                            grid.SetCellCheck(i + 1, 0, CheckEnum.Checked);
                            grid.SetData(i + 1, 1, stations[i].no);
                            grid.SetUserData(i + 1, 4, "IX-SOFT");
                            grid.SetData(i + 1, 5, i == 0 ? "127.0.0.1" : "127.0.0.3");
                            grid.SetData(i + 1, 7, "installer1");
                            grid.SetData(i + 1, 8, "secret123");
                        }
                        // Runs the restore with the rows as filled above.
                        Priv.Call(dlg, "btnRestore_Click");
                    }
                });
            }
            finally
            {
                // Stopping the listeners also ends the stations' accept loops. The ports are put
                // back even if the restore threw.
                listeners.ForEach(l => l.Stop());
                MainDataList.SupportData.iTCPPortNumber = tcp;
                MainDataList.SupportData.iTCPFileTransferPortNumber = files;
            }
        }

        /// <summary>
        /// Two stations serve their files successfully, so the restored system must be loaded with
        /// both stations, their tables and their device names.
        /// </summary>
        [Fact]
        public void RestoreRebuildsASystemFromTheSettingFilesOfItsStations()
        {
            try
            {
                // Both stations answer with result code 0.
                Restore("Restored", ("0101", "Lobby", 0), ("0102", "Office", 0));
                Assert.Equal(new[] { MessageCommon.MsgConfSystemRestore, MessageCommon.MsgCompSystemRestore }, Ui.Boxes);
                Assert.Equal("Restored", MainDataList.SystemData.SystemName);
                Assert.Equal(new[] { "0101", "0102" }, MainDataList.TerminalBaseList.Keys.OrderBy(k => k));
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try
                {
                    Assert.Equal("Tbl0101", Read(c, "SELECT TABLENAME FROM TermNoList WHERE TERMNO='0101'"));
                    Assert.Equal("Lobby", Read(c, "SELECT VALUE FROM Tbl0101 WHERE KEYNAME='BI_DEVICE_NAME'"));
                    Assert.Equal("Office", Read(c, "SELECT VALUE FROM Tbl0102 WHERE KEYNAME='BI_DEVICE_NAME'"));
                }
                finally { SQLCommon.CloseDataBese(ref c); }
                // Each restored station's file must be listed in the system's SettingFileList.
                Assert.Equal(2, File.ReadAllLines(SSCommon.g_LoadSystemDirectry + "\\CommonData\\SettingFileList.txt").Count(l => l.Contains("config-")));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>
        /// The single station answers the setting download with a nonzero result code.
        /// </summary>
        [Fact]
        public void RestoreReportsTheStationsOwnReasonAndLeavesNoHalfMadeSystem()
        {
            Restore("Refused", ("0101", "Lobby", 0x0001));
            // Two message boxes are expected; the second one carries the failure.
            Assert.Equal(2, Ui.Boxes.Count);
            Assert.Contains(LanguageData.StExecResultFailure, Ui.Boxes[1]);
            // The failure must report the station's own result rather than the ID/password
            // warning.
            Assert.NotEqual(MessageCommon.MsgWarSystemRestoreErrIDPW, Ui.Boxes[1]);
            // No folder is left for the refused system, and the fixture system stays loaded.
            Assert.False(Directory.Exists(m_Fx.DataPath + "\\SystemData\\Refused"));
            Assert.Equal(ProgramFixture.SystemName, MainDataList.SystemData.SystemName);
        }

        /// <summary>
        /// Registers a certificate file for 0003 in the certificate setting file, renumbers 0003 to
        /// 0009 through the wizard, and expects both the entry and the file to follow the new
        /// number.
        /// </summary>
        [Fact]
        public void WizardRenumberKeepsTheStationsCertificates()
        {
            OnCopy("RenumberCertificate", c =>
            {
                string dir = Path.GetDirectoryName(SSCommon.GetCertificateSettingPath()) + "\\";
                Directory.CreateDirectory(dir + "0003");
                File.WriteAllText(dir + "0003\\server.crt", "server certificate");
                SSCommon.WriteCertificateSettingFile(new Dictionary<string, List<string>> { { "0003", new List<string> { "", "server.crt" } } });
                RunWizardRenumber(new Dictionary<string, string> { { "0003", "0009" } });
                var table = new Dictionary<string, List<string>>();
                SSCommon.ReadCertificateSettingFile(ref table);
                // Only the new number remains as a key in the certificate settings.
                Assert.Equal(new[] { "0009" }, table.Keys);
                Assert.Equal("server certificate", File.ReadAllText(dir + "0009\\server.crt"));
            });
        }

        /// <summary>
        /// IsCreateTerminal is called directly for station 0050 while the device type's template is
        /// unreadable. The dialog must then record an NG close mode.
        /// </summary>
        [Fact]
        public void AddStationsMarksTheDialogFailedWhenAStationCannotBeCreated()
        {
            OnCopy("AddFail", c =>
            {
                string template = SSCommon.GetTemplateSettingFile("IX-DV");
                // The finally below moves the template back, so later tests can still create
                // stations of this type.
                File.Move(template, template + ".away"); // the template can't be read, so creating the station fails
                try
                {
                    Ui.Run(() =>
                    {
                        using (var dlg = new TerminalAddExtensions(false))
                        {
                            Priv.Call(dlg, "IsCreateTerminal", c, "0050", "0050", "", "", "IX-DV", false, false);
                            Assert.Equal(TerminalAddExtensions.CloseMode.NG, dlg.ClosedMode);
                        }
                    });
                }
                finally { File.Move(template + ".away", template); }
            });
        }
    }
}
