/*
 * Drives device jobs through the program's screens and MethodCommon routines against stations run
 * by the tests. The jobs covered are schedule, setting, image and certificate transfers, firmware
 * updates, station replacement and camera event registration. Most tests go through OnStation,
 * which prepares and loads a copied system and starts a FakeStation. For its lifetime, FakeStation
 * points the program's command and file-transfer ports at its own listeners. OnReplacement adds a
 * redirected UDP broadcast and an open connection. A few tests run Station.exe under mono, and an
 * sshd, as separate processes that finally kills. Every path ends by loading the fixture's
 * SystemName again.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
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
    /// <summary>
    /// Device jobs (schedules, settings, certificates, firmware, station replacement) through their screens and
    /// routines, against a station answered by the test: TCP commands and the IX-SOFT file transfer on 127.0.0.1.
    /// They run on a copy of the system whose station 0001 is an IX-SOFT at 127.0.0.1.
    /// </summary>
    [Collection("Program")]
    public class DeviceJobTests
    {
        private const string SysName = "Dev01";
        private const string No = "0001";
        /// <summary>Address, mask and gateway of the new station as Replace Station's search lists it.</summary>
        private static readonly string[] Searched = { "127.0.0.1", "255.0.0.0", "0.0.0.0" };
        private readonly ProgramFixture m_Fx;
        public DeviceJobTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Folder of station 0001 inside the copied system, where the tests read retrieved schedule
        /// files and place image files.
        /// </summary>
        private string StationFolder => Path.Combine(m_Fx.DataPath, "SystemData", SysName, "Setting", No);

        /// <summary>Runs <paramref name="test"/> with the copied system loaded and a station answering.</summary>
        private void OnStation(Action<FakeStation> test)
        {
            // The copy's database is changed before LoadSystem, so the loaded system already has
            // station 0001 with device type 5, the loopback address and the association key ending
            // 09.
            m_Fx.CopySystem(SysName);
            using (var c = new SQLiteConnection("Data Source=" + Path.Combine(m_Fx.DataPath, "SystemData", "NewIXSystem" + SysName + ".db")))
            {
                c.Open();
                ProgramFixture.Store(c, No, "BI_DEVICE_TYPE", "5", "NE_IPV4_SRC_ADDR", "127.0.0.1", "BI_ASSOCIATION_KEY", "00:0B:5D:00:00:09");
            }
            // If the station cannot start or the test throws, finally still reloads the fixture's
            // system. The station is disposed inside the try, so the program's ports are restored
            // before that reload.
            m_Fx.LoadSystem(SysName);
            try
            {
                // The certificate file for the TLS file transfer comes from the application's Data
                // folder.
                using (var station = new FakeStation(Path.Combine(m_Fx.AppPath, "Data", "station.pfx")))
                {
                    test(station);
                }
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        /// <summary>Checks the station's row of a screen's grid and calls the button's handler.</summary>
        private static void RunOnRow(Form screen, string grid, string handler, params int[] moreCols)
        {
            var g = Priv.Get<C1.Win.C1FlexGrid.C1FlexGridBase>(screen, grid);
            // Only rows below the fixed rows are searched, matching column 1's text to 0001. First
            // throws InvalidOperationException when no row matches, which fails the test at this
            // point.
            int row = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(r => Convert.ToString(g.GetData(r, 1)) == No);
            // Column 0 is always set, plus any extra columns: RunOnRow(s, grid, handler, 5, 8)
            // sets columns 0, 5 and 8 to true before the handler is called.
            foreach (int col in new[] { 0 }.Concat(moreCols)) g.SetData(row, col, true);
            Priv.Call(screen, handler);
        }

        /// <summary>Opens the screen in the main window as the menus do and acts on it.</summary>
        private void OnScreen(Func<SupportTool.Forms.ChildDisplay> create, Action<Form> act)
        {
            // Creating, showing and acting all happen in one Ui.Run call. SwitchShowChildForm with
            // MainPanel.None puts the screen in the main window before act touches it.
            Ui.Run(() =>
            {
                var screen = create();
                m_Fx.MainForm.SwitchShowChildForm(screen, SSConst.MainPanel.None);
                act(screen);
            });
        }

        /// <summary>
        /// The GZipStream is disposed before ToArray, so its last block and footer reach the
        /// MemoryStream. MemoryStream.ToArray still works after that stream has been closed.
        /// </summary>
        private static byte[] Gzip(string text)
        {
            var ms = new MemoryStream();
            using (var gz = new GZipStream(ms, CompressionMode.Compress)) { var b = Encoding.UTF8.GetBytes(text); gz.Write(b, 0, b.Length); }
            return ms.ToArray();
        }

        /// <summary>
        /// With no encoding given, StreamReader decodes UTF-8, matching what Gzip wrote.
        /// </summary>
        private static string Gunzip(byte[] data)
        {
            using (var gz = new GZipStream(new MemoryStream(data), CompressionMode.Decompress))
            using (var r = new StreamReader(gz)) return r.ReadToEnd();
        }

        [Fact]
        public void SchedulesRetrievedAndUploadedKeepTheTransferSchedule()
        {
            OnStation(station =>
            {
                // The station holds the transfer schedule gzipped, with the weekly line's table
                // number written as plain 0002.
                station.Files["SCHED_TRANSFER.txt.gz"] = Gzip("TS_CALL_REPORT_TRANSFER=\"1\"\r\nTS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&0900&&&1700&&&0002\"\r\n");
                OnScreen(() => new ListSettingFileDownload(), s => RunOnRow(s, "gdBase", "btnScheduleFileDownload_Click"));
                Assert.Contains(MessageCommon.MsgCompDownload, Ui.Boxes);
                string[] data = File.ReadAllLines(Path.Combine(StationFolder, "SCHED_TRANSFER_DATA.txt"));
                // Only the first line of the retrieved file can start with a UTF-8 byte order
                // mark, so only this check trims it. The weekly line must come back with its table
                // stored as Tbl0002.
                Assert.Contains("TS_CALL_REPORT_TRANSFER=\"1\"", data.Select(l => l.TrimStart('\uFEFF')));
                Assert.Contains("TS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&0900&&&1700&&&Tbl0002\"", data);

                // With Files emptied, any SCHED_TRANSFER.txt.gz found later can only have come
                // from this upload.
                station.Files.Clear();
                Ui.Run(() =>
                {
                    using (var dlg = new ScheduleFileUpload(new List<string> { No }))
                    {
                        // Reading Handle creates the dialog's window without showing it.
                        var h = dlg.Handle;
                        // Column 9 of the upload grid is checked along with column 0 for station
                        // 0001.
                        RunOnRow(dlg, "gdUpload", "btnUpload_Click", 9);
                    }
                });
                Assert.Contains(MessageCommon.MsgCompUpload, Ui.Boxes);
                string sent = Gunzip(station.Files["SCHED_TRANSFER.txt.gz"]);
                Assert.Contains("TS_CALL_REPORT_TRANSFER=\"1\"", sent);
                // The upload must turn Tbl0002 back into 0002, so the station gets the same weekly
                // line it first gave.
                Assert.Contains("TS_WEEKLY_SCHED_TRANSFER_SUN_VER3=\"1&&&0900&&&1700&&&0002\"", sent);
            });
        }

        [Fact]
        public void RetrieveSchedulesOfAnIxSpmicBringsBackItsGroupAndChimeSchedules()
        {
            // The station's association key and address are set only in the loaded TerminalData,
            // not in the database.
            m_Fx.CreateSystem("Spmic01", "txtIxspmic", "1");
            var data = MainDataList.TerminalBaseList[No].TerminalData; // as the association and the IP allocation leave it
            data["BI_ASSOCIATION_KEY"] = "00:0B:5D:00:00:09";
            data["NE_IPV4_SRC_ADDR"] = "127.0.0.1";
            // The station stand-in (SFTP logins by key) and an SSH server whose station folder is the stand-in's (as stubs/Station/Station.cs says).
            string tmp = Path.GetDirectoryName(m_Fx.DataPath), dir = Path.Combine(tmp, "spmic"), own = Path.Combine(m_Fx.DataPath, "SystemData", "Spmic01", "Setting", No);
            Directory.CreateDirectory(dir);
            // The passwd copy adds an admin login with user id 0 and home /home/root. Once the
            // copy is bound over /etc/passwd, sshd can find that user.
            File.WriteAllText(Path.Combine(tmp, "passwd"), File.ReadAllText("/etc/passwd") + "admin:x:0:0::/home/root:/bin/sh\n"); // the login of a new system's station
            // Station.exe runs under mono with the read-only Config XML, the folder dir and the
            // word key. Its redirected output is read asynchronously so the pipe cannot fill and
            // block it.
            var station = Process.Start(new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" \"{2}\" key", Path.Combine(m_Fx.AppPath, "Station.exe"),
                Path.Combine(m_Fx.AppPath, "Config", "SupportSoftReadOnly.XML"), dir)) { UseShellExecute = false, RedirectStandardOutput = true });
            station.BeginOutputReadLine();
            // unshare -m gives sshd a mount namespace of its own, and mounts are made private so
            // none reach the host. It then lays a tmpfs on /home, binds dir at the supportsoft
            // folder and the passwd copy over /etc/passwd, and makes a host key in tmp. Finally it
            // execs sshd in the foreground on loopback with no config file, authorized keys from
            // dir, internal SFTP and ssh-rsa keys accepted.
            var sshd = Process.Start("unshare", string.Format("-m bash -c \"mount --make-rprivate / && mount -t tmpfs tmpfs /home && mkdir -p /home/root/valbeto/tmp/supportsoft /run/sshd" +
                " && mount --bind {0} /home/root/valbeto/tmp/supportsoft && mount --bind {1}/passwd /etc/passwd && ssh-keygen -q -t ed25519 -N '' -f {1}/host_key" +
                " && exec /usr/sbin/sshd -D -f /dev/null -o ListenAddress=127.0.0.1 -o HostKey={1}/host_key -o PidFile=none -o StrictModes=no" +
                " -o AuthorizedKeysFile={0}/authorized_keys -o 'Subsystem sftp internal-sftp' -o PubkeyAcceptedAlgorithms=+ssh-rsa\"", dir, tmp));
            try
            {
                // Each probe opens and closes a TCP connection and gives false when it is refused.
                Func<int, bool> up = port => { try { using (new TcpClient("127.0.0.1", port)) return true; } catch (SocketException) { return false; } };
                // The loop waits up to 300 × 100 ms = 30 s for sshd on port 22 and the station's
                // command port. If they never answer, it goes on anyway and the upload fails
                // instead.
                for (int i = 0; i < 300 && !(up(22) && up(MainDataList.SupportData.iTCPPortNumber)); i++) Thread.Sleep(100);

                // A group and a chime schedule where the program keeps them (Setting\<no>), uploaded by File > Upload Schedules.
                var schedules = new Dictionary<string, string> {
                    { "SCHED_GROUP.txt", "CA_CALL_WEEKLY_SCHED_MON=\"1&&&0800&&&1700\"\r\n" }, { "SCHED_CHIME.txt", "FU_CHIME_WEEKLY_SCHED_MON=\"1&&&0900&&&1&&&0\"\r\n" } };
                // The two schedules are written into own, where the upload reads them.
                foreach (var f in schedules) File.WriteAllText(Path.Combine(own, f.Key), f.Value);
                Ui.Run(() =>
                {
                    using (var dlg = new ScheduleFileUpload(new List<string> { No }))
                    {
                        var h = dlg.Handle;
                        // The row is checked in columns 0, 5 and 8 before btnUpload_Click runs.
                        RunOnRow(dlg, "gdUpload", "btnUpload_Click", 5, 8); // the group and chime columns
                    }
                });
                Assert.Contains(MessageCommon.MsgCompUpload, Ui.Boxes);

                // The system's own copies changed since: the retrieve brings back what the station holds.
                foreach (var f in schedules) File.WriteAllText(Path.Combine(own, f.Key), string.Empty);
                OnScreen(() => new ListSettingFileDownload(), s => RunOnRow(s, "gdBase", "btnScheduleFileDownload_Click"));
                Assert.Contains(MessageCommon.MsgCompDownload, Ui.Boxes);
                // Each file must read back exactly as first written, line ending included, proving
                // the content came from the station.
                foreach (var f in schedules) Assert.Equal(f.Value, File.ReadAllText(Path.Combine(own, f.Key)));
            }
            finally
            {
                // Both processes are killed and waited for before the fixture's system is loaded
                // again.
                foreach (var p in new[] { sshd, station }) { p.Kill(); p.WaitForExit(); }
                m_Fx.LoadSystem(ProgramFixture.SystemName);
            }
        }

        [Fact]
        public void SettingsUploadedAreRetrievedBackIntoTheDatabase()
        {
            OnStation(station =>
            {
                // FakeStation records SettingFile only when the update command names a file it
                // already holds, so the transfer must have come before that command.
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                Assert.Contains(MessageCommon.MsgCompUpload, Ui.Boxes);
                Assert.NotNull(station.SettingFile);
                string held = Gunzip(station.Files[station.SettingFile]);
                // The file the station holds must carry station 0001's node number.
                Assert.Contains("BI_NODE_NO=\"" + No + "\"", held);

                // The station's own change comes back with the retrieve.
                station.Files[station.SettingFile] = Gzip(held.Replace("NE_HOST_NAME=\"\"", "NE_HOST_NAME=\"lobby-pc\""));
                // If the uploaded file did not contain NE_HOST_NAME="" exactly, the Replace above
                // changed nothing, and the database check below fails.
                OnScreen(() => new ListSettingFileDownload(), s => RunOnRow(s, "gdBase", "btnSettingFileDownload_Click"));
                Assert.Contains(MessageCommon.MsgCompDownload, Ui.Boxes);
                // The connection is closed in finally even when the assertion fails.
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try { Assert.Equal("lobby-pc", SSCommon.DBDataRead(c, No, "NE_HOST_NAME")); }
                finally { SQLCommon.CloseDataBese(ref c); }
            });
        }

        [Fact]
        public void AfterAnUploadedIdChangeIsRetrievedTheNextLoginUsesTheStationsId()
        {
            OnStation(station =>
            {
                // The new system's station is sent the system's administrator ID; the upload logs in with the old one (memo A).
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                OnScreen(() => new ListSettingFileDownload(), s => RunOnRow(s, "gdBase", "btnSettingFileDownload_Click"));
                Assert.Contains(MessageCommon.MsgCompDownload, Ui.Boxes);
                // Ids holds the decoded user field of every command received. After it is cleared,
                // only the next upload's logins remain, and all must be installer1.
                station.Ids.Clear();
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                Assert.Equal(new[] { "installer1" }, station.Ids.Distinct());
            });
        }

        [Fact]
        public void ARetrievedReceiptImageUploadsAgainAfterEachRetrieve()
        {
            OnStation(station =>
            {
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                string held = Gunzip(station.Files[station.SettingFile]);
                // The station's copy now names a receipt image, logo1a.png with &&&2, as if the
                // setting had been made on the station.
                station.Files[station.SettingFile] = Gzip(held.Replace("FU_RECEIPT_IMAGE1=\"\"", "FU_RECEIPT_IMAGE1=\"logo1a.png&&&2\""));
                File.WriteAllBytes(Path.Combine(StationFolder, "logo1a.png"), new byte[] { 0x89, 0x50, 0x4E, 0x47 }); // as Retrieve > Images leaves it
                // Two rounds show that the image still uploads after a second retrieve, not only
                // after the first.
                for (int i = 0; i < 2; i++)
                {
                    OnScreen(() => new ListSettingFileDownload(), s => RunOnRow(s, "gdBase", "btnSettingFileDownload_Click"));
                    Assert.Contains(MessageCommon.MsgCompDownload, Ui.Boxes);
                    // Upload > Images reads the station's settings back from the database, as FileUploadOneBase does.
                    TerminalDataList data = null;
                    // A fresh TerminalDataList is read from the database after each retrieve, so
                    // the upload sees what that retrieve stored.
                    SSCommon.SettingDataInit(ref data);
                    ProgramFixture.WithDb(c => SSCommon.IsDBDataAllRead(c, No, ref data, false, null));
                    // Removing the station's copy first means the ContainsKey check can only pass
                    // if this upload sent the image.
                    station.Files.Remove("logo1a.png");
                    bool keyError = false;
                    Assert.True(MethodCommon.ImageFileUploadOneBase(ref data, No, "admin", "admin", "127.0.0.1", "127.0.0.1", 1, ref keyError));
                    Assert.True(station.Files.ContainsKey("logo1a.png"));
                    // The stored setting must still hold both the file name and &&&2 after the
                    // upload.
                    Assert.Equal("logo1a.png&&&2", ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, No, "FU_RECEIPT_IMAGE1")));
                }
            });
        }

        [Fact]
        public void CertificateInstallPutsTheStationsCertificatesAndRegistersThem()
        {
            OnStation(station =>
            {
                // As the list's SSL Certificate columns leave them when saved (SSCommon.IsSaveCertificate).
                string dir = Path.Combine(m_Fx.DataPath, "SystemData", SysName, "Certificate");
                // Both certificates are put in the station's own folder under the system's
                // Certificate folder.
                Directory.CreateDirectory(Path.Combine(dir, No));
                File.WriteAllText(Path.Combine(dir, No, "server.crt"), "server certificate");
                File.WriteAllText(Path.Combine(dir, No, "ca.crt"), "ca certificate");
                // The certificate setting file lists ca.crt and server.crt for station 0001.
                SSCommon.WriteCertificateSettingFile(new Dictionary<string, List<string>> { { No, new List<string> { "ca.crt", "server.crt" } } });

                // The result message comes from the worker after the handler returned.
                OnScreen(() => new ListCertificateUpload(CertificateSelectMode.Terminal), s =>
                {
                    RunOnRow(s, "gdBase", "btnCertificateUpload_Click");
                    // The message loop is pumped every 50 ms, up to 200 times (about 10 s), until
                    // MsgCompSecurityUpdate appears, so the worker's result can reach the UI
                    // before the act returns.
                    for (int i = 0; i < 200 && !Ui.Boxes.Contains(MessageCommon.MsgCompSecurityUpdate); i++) { Application.DoEvents(); Thread.Sleep(50); }
                });
                Assert.Contains(MessageCommon.MsgCompSecurityUpdate, Ui.Boxes);
                // Each certificate must reach the station unchanged under its own name.
                Assert.Equal("server certificate", Encoding.UTF8.GetString(station.Files["server.crt"]));
                Assert.Equal("ca certificate", Encoding.UTF8.GetString(station.Files["ca.crt"]));
                // Command 0x0021 must be among the commands the station received.
                Assert.Contains(0x0021, station.Commands);
            });
        }

        [Fact]
        public void FirmwareUpdateEndsOnceTheStationReportsUnpackedAndApplied()
        {
            OnStation(station =>
            {
                // The firmware file is written next to the data folder, not inside the system.
                string fw = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "ixsoft_fw.bin");
                File.WriteAllText(fw, "firmware");
                bool keyError = false;
                Assert.True(MethodCommon.IsFirmwareExec(No, fw, "127.0.0.1", 1, ref keyError));
                // FakeStation sets Applied only on command 0008, after an 0006 that named a held
                // file. An Applied equal to the file name therefore shows the file was
                // transferred, unzipped and applied.
                Assert.Equal("ixsoft_fw.bin", station.Applied);
            });
        }

        [Fact]
        public void IxSs2gtFirmwareFilePassesTheFirmwareCheckAndAnIxSs2gFileDoesNot()
        {
            // BinaryWriter is little-endian, so the size 1000 goes out as E8 03 00 00, and each
            // file is 18 + 1000 = 1018 bytes. Both names are exactly 8 characters, so PadRight
            // adds no NUL here.
            Func<string, string> file = name => // the 18-byte header: 4 bytes, the 8-byte model name, 2 bytes, the body's size
            {
                string fw = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), name + ".bin");
                using (var w = new BinaryWriter(File.Create(fw)))
                {
                    w.Write(0u); w.Write(Encoding.ASCII.GetBytes(name.PadRight(8, '\0'))); w.Write((ushort)0); w.Write(1000); w.Write(new byte[1000]);
                }
                return fw;
            };
            // own starts false and other starts true, so neither assertion can pass unless
            // IsFirmwareFile ran and returned the expected result.
            bool own = false, other = true;
            // Both headers are checked against the same model text; only the first name is to be
            // accepted.
            Ui.Run(() => { own = MethodCommon.IsFirmwareFile(file("IX-SS2GT"), "IX-SS-2GT"); other = MethodCommon.IsFirmwareFile(file("IX-SS-2G"), "IX-SS-2GT"); });
            Assert.True(own);
            Assert.False(other);
        }

        /// <summary>
        /// Runs <paramref name="test"/> with the station and an open database, the search's broadcast pointed at the
        /// station stand-in's address, as Replace Station searches for the new unit.
        /// </summary>
        private void OnReplacement(Action<FakeStation, SQLiteConnection> test)
        {
            OnStation(station =>
            {
                // The broadcast goes to the address AnswerNetworkSetting listens on. finally
                // closes the connection and puts the old broadcast back, even when test throws.
                string oldBroadcast = MainDataList.SupportData.UDPBroadcastAddress;
                MainDataList.SupportData.UDPBroadcastAddress = "127.0.0.2";
                SQLiteConnection c = SQLCommon.OpenDataBese(true);
                try { test(station, c); }
                finally
                {
                    SQLCommon.CloseDataBese(ref c);
                    MainDataList.SupportData.UDPBroadcastAddress = oldBroadcast;
                }
            });
        }

        [Fact]
        public void ReplacementUploadsTheFileToTheNewStationThenMovesTheAssociation()
        {
            OnReplacement((station, c) =>
            {
                // Station 0001 is named in g_TerminalNumber before Exchange is called by name with
                // the connection, the number, the new MAC and the searched address, mask and
                // gateway.
                SSCommon.g_TerminalNumber = No;
                // The new unit answers with a MAC ending 01, while the database still holds the
                // one ending 09 from OnStation.
                using (var udp = station.AnswerNetworkSetting("127.0.0.2", new byte[] { 0x00, 0x0B, 0x5D, 0x00, 0x00, 0x01 }))
                {
                    // The new station took the address but refuses the file transfer: the old MAC stays.
                    station.RefuseTransfer = true;
                    // RefuseTransfer makes Transfer return before the TLS handshake, so no file
                    // arrives. Exchange must return false and leave BI_ASSOCIATION_KEY as it was.
                    Assert.False((bool)Priv.Call(typeof(ListFailureTerminalChange), "Exchange", c, No, "00:0B:5D:00:00:01", Searched));
                    Assert.Equal("00:0B:5D:00:00:09", SSCommon.DBDataRead(c, No, "BI_ASSOCIATION_KEY"));

                    station.RefuseTransfer = false;
                    // The same call with transfers allowed must succeed.
                    Assert.True((bool)Priv.Call(typeof(ListFailureTerminalChange), "Exchange", c, No, "00:0B:5D:00:00:01", Searched));
                }
                // After success, both the setting file the station holds and the database carry
                // the new MAC.
                Assert.Contains("BI_ASSOCIATION_KEY=\"00:0B:5D:00:00:01\"", Gunzip(station.Files[station.SettingFile]));
                Assert.Equal("00:0B:5D:00:00:01", SSCommon.DBDataRead(c, No, "BI_ASSOCIATION_KEY"));
            });
        }

        [Fact]
        public void ReplacementOfADhcpStationGoesToTheAddressItHasAndStoresIt()
        {
            OnReplacement((station, c) =>
            {
                // DHCP (CMB_IP_SET_METHOD_V4 1), the failed unit recorded at 127.0.0.9; the new unit has 127.0.0.1.
                MainDataList.TerminalBaseList[No].TerminalData["NE_ADDRESS_SET_METHOD"] = "1";
                // The method is changed only in the loaded TerminalData, while WriteSettingFileIP
                // records the failed unit's address in the database.
                SSCommon.WriteSettingFileIP(c, No, "127.0.0.9", "255.0.0.0", "", "NE_IPV4_SRC_ADDR");
                using (station.AnswerNetworkSetting("127.0.0.2", new byte[] { 0x00, 0x0B, 0x5D, 0x00, 0x00, 0x01 }))
                {
                    Assert.True((bool)Priv.Call(typeof(ListFailureTerminalChange), "Exchange", c, No, "00:0B:5D:00:00:01", Searched));
                }
                // Byte 8 carries the method (0x00 here), and bytes 9 to 12 carry the address sent.
                // That address is the searched one, not the recorded one.
                Assert.Equal(0x00, station.NetworkSettingRequest[8]); // IPv4 DHCP
                Assert.Equal(new byte[] { 127, 0, 0, 1 }, station.NetworkSettingRequest.Skip(9).Take(4).ToArray());
                // The address the new unit took replaces the recorded one in the database and in
                // the uploaded file.
                Assert.Equal("127.0.0.1", SSCommon.DBDataRead(c, No, "NE_IPV4_SRC_ADDR"));
                Assert.Contains("NE_IPV4_SRC_ADDR=\"127.0.0.1\"", Gunzip(station.Files[station.SettingFile]));
            });
        }

        [Fact]
        public void AfterAnUploadReplaceStationLogsInToTheNewStationWithTheDefaultId()
        {
            OnReplacement((station, c) =>
            {
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                station.Ids.Clear();
                using (station.AnswerNetworkSetting("127.0.0.2", new byte[] { 0x00, 0x0B, 0x5D, 0x00, 0x00, 0x01 }))
                    OnScreen(() => new ListFailureTerminalChange(), s =>
                    {
                        // The search lists the new unit (MAC, address, mask, model, gateway, number) as it reports it.
                        var found = Priv.Get<Controls.BaseGrid>(s, "gdTerList");
                        // One row is added to the search grid and filled from a reply array whose
                        // MAC is lower case.
                        found.Rows.Add();
                        Priv.Call(s, "UpdateSearchTerList", (object)new[] { "", "00:0b:5d:00:00:01", "", Searched[0], Searched[1],
                            MainDataList.DeviceTypes["5"].KeyName, "", "", Searched[2], "0001" });
                        // Checking column 0 of that row selects it as the new unit before
                        // btnExec_Click runs on the setting list.
                        found.SetData(found.Rows.Count - 1, 0, true);
                        RunOnRow(s, "gdSettingList", "btnExec_Click");
                    });
                Assert.Contains(MessageCommon.MsgCompExchange, Ui.Boxes);
                // Every command during the replacement logged in as admin; the upload after it
                // must use installer1 again.
                Assert.Equal(new[] { "admin" }, station.Ids.Distinct());
                Assert.Equal("00:0B:5D:00:00:01", SSCommon.DBDataRead(c, No, "BI_ASSOCIATION_KEY"));

                station.Ids.Clear();
                OnScreen(() => new ListSettingFileUpload(), s => RunOnRow(s, "gdBase", "btnSettingFileUpload_Click"));
                Assert.Equal(new[] { "installer1" }, station.Ids.Distinct());
            });
        }

        [Fact]
        public void TheIPSettingOfAStaticStationCarriesTheManualMethodAndItsPlannedAddress()
        {
            OnReplacement((station, c) =>
            {
                // Planned Static (CMB_IP_SET_METHOD_V4 2) at an address of its own.
                Assert.Equal(3, ProgramFixture.Store(c, No, "NE_ADDRESS_SET_METHOD", "2", "NE_IP_VERSION", "1", "NE_IPV4_SRC_ADDR", "127.0.0.5"));
                // Store is expected to return 3 for its three key/value pairs, so the method and
                // the planned address are in the database before SendNetworkSetting reads the
                // station.
                using (station.AnswerNetworkSetting("127.0.0.2", new byte[] { 0x00, 0x0B, 0x5D, 0x00, 0x00, 0x01 }))
                {
                    Assert.True((bool)Priv.Call(typeof(ListFailureTerminalChange), "SendNetworkSetting", c, No, "00:0B:5D:00:00:01", Searched));
                }
                // Byte 8 must be 0x02, and bytes 9 to 12 must be the planned address, not the
                // searched one.
                byte[] req = station.NetworkSettingRequest;
                Assert.Equal(0x02, req[8]); // IPv4 manual
                Assert.Equal(new byte[] { 127, 0, 0, 5 }, req.Skip(9).Take(4).ToArray());
            });
        }

        /// <summary>
        /// A station as the program's parsers read it: replies carry the command + 0x0100 and result 0000 (0001 when
        /// the file named is not held), with the fields computed from the files it was given.
        /// </summary>
        private sealed class FakeStation : IDisposable
        {
            /// <summary>
            /// Every command request starts with a 94-byte header, whose bytes 92 and 93 give the
            /// request's total length.
            /// </summary>
            private const int HEADER = 94;
            /// <summary>
            /// Files and the lists and fields below are changed by listener threads under lock
            /// (Files). Files holds files by bare name.
            /// </summary>
            public readonly Dictionary<string, byte[]> Files = new Dictionary<string, byte[]>();
            public readonly List<int> Commands = new List<int>();
            public readonly List<string> Ids = new List<string>();
            /// <summary>
            /// SettingFile is the last held file named by a setting update. Unzipped and Applied
            /// follow the firmware commands 0006 and 0008.
            /// </summary>
            public string SettingFile, Unzipped, Applied;
            public byte[] NetworkSettingRequest;
            public bool RefuseTransfer;
            /// <summary>
            /// Port 0 lets the system pick free ports, which the constructor then writes into the
            /// program's settings.
            /// </summary>
            private readonly TcpListener m_Cmd = new TcpListener(IPAddress.Loopback, 0), m_Files = new TcpListener(IPAddress.Loopback, 0);
            private readonly X509Certificate2 m_Cert;
            /// <summary>
            /// These initializers read the program's ports before the constructor replaces them;
            /// Dispose puts them back.
            /// </summary>
            private readonly int m_OldCmd = MainDataList.SupportData.iTCPPortNumber, m_OldFiles = MainDataList.SupportData.iTCPFileTransferPortNumber;

            public FakeStation(string pfx)
            {
                m_Cert = new X509Certificate2(pfx, "test");
                m_Cmd.Start();
                m_Files.Start();
                // The listeners are started first, so LocalEndpoint already holds the chosen
                // ports.
                MainDataList.SupportData.iTCPPortNumber = ((IPEndPoint)m_Cmd.LocalEndpoint).Port;
                MainDataList.SupportData.iTCPFileTransferPortNumber = ((IPEndPoint)m_Files.LocalEndpoint).Port;
                Serve(m_Cmd, Command);
                Serve(m_Files, Transfer);
            }

            /// <summary>
            /// One background thread accepts connections until the listener stops; the
            /// SocketException or ObjectDisposedException that Stop causes ends it.
            /// </summary>
            private static void Serve(TcpListener l, Action<Stream> handle)
            {
                new Thread(() =>
                {
                    while (true)
                    {
                        TcpClient client;
                        try { client = l.AcceptTcpClient(); } catch (SocketException) { return; } catch (ObjectDisposedException) { return; }
                        // Each connection gets its own background thread, which closes the client
                        // after handle. An IOException, such as Read's at end of stream, ends only
                        // that connection.
                        new Thread(() => { try { using (client) handle(client.GetStream()); } catch (IOException) { } }) { IsBackground = true }.Start();
                    }
                }) { IsBackground = true }.Start();
            }

            /// <summary>
            /// Stream.Read may return fewer bytes than asked, so this loops until n bytes arrive. A
            /// read of 0 or less means the peer closed, and throws IOException.
            /// </summary>
            private static byte[] Read(Stream s, int n)
            {
                var b = new byte[n];
                for (int i = 0; i < n;) { int r = s.Read(b, i, n - i); if (r <= 0) throw new IOException("closed"); i += r; }
                return b;
            }

            /// <summary>
            /// The size is clamped to the bytes left, and the fixed-width field's trailing NULs are
            /// cut: Text(req, 2, 44) reads bytes 2 to 45.
            /// </summary>
            private static string Text(byte[] b, int offset, int size) => Encoding.UTF8.GetString(b, offset, Math.Min(size, b.Length - offset)).TrimEnd('\0');

            private void Command(Stream s)
            {
                byte[] req = Read(s, HEADER);
                // The length is big-endian: req[92] = 0x01 and req[93] = 0x00 give 256, so 162
                // more bytes are read. Totals of 94 or less read nothing more.
                int total = (req[92] << 8) | req[93];
                if (total > HEADER) req = req.Concat(Read(s, total - HEADER)).ToArray();
                int cmd = (req[0] << 8) | req[1];
                var reply = new byte[256];
                // The reply is always 256 bytes. Its first two bytes carry the command with 0x0100
                // added, so 0x0003 is answered as 0x01 0x03.
                reply[0] = (byte)((cmd | 0x0100) >> 8); reply[1] = (byte)cmd;
                bool ok = true;
                lock (Files)
                {
                    Commands.Add(cmd);
                    // Bytes 2 to 45 of every command carry the Base64 user, which is decoded and
                    // logged before the command is handled.
                    Ids.Add(SSCommon.Base64Decode(Text(req, 2, 44)));
                    switch (cmd)
                    {
                        case 0x0003: case 0x0033: // FtpGet: user, password as sent, transfer host
                            // The user field (2–45) and the password field (46–89) are echoed at
                            // 8–51 and 52–95. Bytes 96 to 99 give the loopback transfer host, with
                            // 97 and 98 left 0.
                            Array.Copy(req, 2, reply, 8, 44);
                            Array.Copy(req, 46, reply, 52, 44);
                            reply[96] = 127; reply[99] = 1;
                            break;
                        case 0x000A: case 0x0031: // SettingUpdate: the file named must be held
                            // The name is read from bytes 95 to 158 and cut to its file name. A
                            // name not in Files gives result 1 and leaves SettingFile as it was.
                            string name = Path.GetFileName(Text(req, 95, 64));
                            ok = Files.ContainsKey(name);
                            if (ok) SettingFile = name;
                            reply[8] = 1;
                            break;
                        case 0x000B: case 0x0032: // SettingDownload: name of the held setting file
                            ok = SettingFile != null;
                            // The held name is copied in from byte 8, with byte 72 set to 1.
                            // Before any setting update, the result is 1.
                            if (ok) { var n = Encoding.UTF8.GetBytes(SettingFile); Array.Copy(n, 0, reply, 8, n.Length); reply[72] = 1; }
                            break;
                        case 0x0006: // FirmwareUnzip: the file named must be held
                            // HEADER + 1 is the same offset 95. A name not held leaves Unzipped
                            // null, which fails this command and any later 0008.
                            Unzipped = Files.ContainsKey(Path.GetFileName(Text(req, HEADER + 1, 64))) ? Path.GetFileName(Text(req, HEADER + 1, 64)) : null;
                            ok = Unzipped != null;
                            break;
                        // Bytes 8 and 9 read as 0001 once a file is unzipped, and 0000 otherwise.
                        case 0x0007: reply[9] = (byte)(Unzipped != null ? 1 : 0); break; // unzip status 0001 = unpacked
                        case 0x0008: Applied = Unzipped; ok = Applied != null; break;
                        // Progress goes in bytes 8 and 9: 100 (0x0064) once 0008 has applied a
                        // file, and 0xFFFF before that.
                        case 0x0009: int p = Applied != null ? 100 : 0xFFFF; reply[8] = (byte)(p >> 8); reply[9] = (byte)p; break;
                    }
                }
                // Byte 3 is the result: 0 when ok, 1 otherwise. Commands outside the switch always
                // succeed, with only the command bytes and result set.
                reply[3] = (byte)(ok ? 0 : 1);
                s.Write(reply, 0, reply.Length);
            }

            private void Transfer(Stream raw)
            {
                // Returning before the handshake lets Serve close the connection with nothing
                // sent, so the program's transfer fails.
                if (RefuseTransfer) return;
                using (var ssl = new SslStream(raw))
                {
                    // The server authenticates with TLS 1.2 and the loaded certificate, asks for
                    // no client certificate and checks no revocation.
                    ssl.AuthenticateAsServer(m_Cert, false, SslProtocols.Tls12, false);
                    // A request frame is the op byte, a 4-byte kind, a 2-byte big-endian name
                    // length, the name, and an 8-byte big-endian length. ReadByte gives -1 at end
                    // of stream, which is not 'P'.
                    int op = ssl.ReadByte();
                    byte[] kind = Read(ssl, 4);
                    // Folders are stripped, so a name sent as x/a.gz is held as a.gz.
                    string name = Path.GetFileName(Encoding.UTF8.GetString(Read(ssl, (int)Num(Read(ssl, 2)))));
                    long length = Num(Read(ssl, 8));
                    byte[] data;
                    lock (Files) Files.TryGetValue(name, out data);
                    // A 'P' request reads that many payload bytes, stores them over any held copy
                    // and acknowledges with 0.
                    if (op == 'P')
                    {
                        byte[] got = Read(ssl, (int)length);
                        lock (Files) Files[name] = got;
                        ssl.WriteByte(0);
                    }
                    else if (data != null)
                    {
                        // For any other op, a held file is sent back in the same framing behind a
                        // leading 0, and the length the client sent is ignored. A file not held is
                        // answered with the single byte 1.
                        var n = Encoding.UTF8.GetBytes(name);
                        var frame = new MemoryStream();
                        frame.WriteByte(0);
                        frame.Write(kind, 0, 4);
                        frame.Write(Big(BitConverter.GetBytes((ushort)n.Length)), 0, 2);
                        frame.Write(n, 0, n.Length);
                        frame.Write(Big(BitConverter.GetBytes((long)data.Length)), 0, 8);
                        frame.Write(data, 0, data.Length);
                        frame.WriteTo(ssl);
                    }
                    else ssl.WriteByte(1);
                    ssl.Flush();
                }
            }

            /// <summary>On <paramref name="address"/>, acknowledges an IP setting (0016) as the station with <paramref name="mac"/>.</summary>
            public IDisposable AnswerNetworkSetting(string address, byte[] mac)
            {
                // ReuseAddress is set before Bind, because it only affects a later bind, so the
                // program's UDP port can be bound on this address too.
                var udp = new UdpClient(AddressFamily.InterNetwork);
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(IPAddress.Parse(address), MainDataList.SupportData.iUDPPortNumber));
                new Thread(() =>
                {
                    try
                    {
                        while (true)
                        {
                            var from = new IPEndPoint(IPAddress.Any, 0);
                            byte[] req = udp.Receive(ref from);
                            // Packets shorter than 2 bytes, or whose second byte is not 0x16, are
                            // ignored. NetworkSettingRequest keeps only the last accepted request.
                            if (req.Length < 2 || req[1] != 0x16) continue;
                            NetworkSettingRequest = req;
                            // The 45-byte ack starts 0x01 0x16, the request's 0x0016 with 0x0100
                            // added, followed by the MAC at bytes 2 to 7. Request bytes 9–12,
                            // 25–28 and 41–44 go to ack bytes 9–12, 25–28 and 29–32.
                            var ack = new byte[45];
                            ack[0] = 0x01; ack[1] = 0x16;
                            Array.Copy(mac, 0, ack, 2, 6);
                            Array.Copy(req, 9, ack, 9, 4); // the address, mask and gateway it was given, which it takes
                            Array.Copy(req, 25, ack, 25, 4);
                            Array.Copy(req, 41, ack, 29, 4);
                            // The ack goes to the sender's address at the program's UDP port, not
                            // back to the port it was sent from.
                            udp.Send(ack, ack.Length, new IPEndPoint(from.Address, MainDataList.SupportData.iUDPPortNumber));
                        }
                    }
                    catch (SocketException) { }
                    catch (ObjectDisposedException) { }
                }) { IsBackground = true }.Start();
                // Disposing the returned UdpClient closes the socket; Receive then throws, which
                // ends the thread.
                return udp;
            }

            /// <summary>
            /// Reverses on little-endian machines so that fields go out big-endian: (ushort)5
            /// becomes 00 05.
            /// </summary>
            private static byte[] Big(byte[] b) { if (BitConverter.IsLittleEndian) Array.Reverse(b); return b; }
            /// <summary>
            /// Folds big-endian bytes into a number: 00 05 gives 5, and eight bytes fill a long.
            /// </summary>
            private static long Num(byte[] b) => b.Aggregate(0L, (n, x) => (n << 8) | x);

            public void Dispose()
            {
                // Stopping the listeners makes AcceptTcpClient throw, which ends both accept
                // threads; then the program's ports are restored.
                m_Cmd.Stop();
                m_Files.Stop();
                MainDataList.SupportData.iTCPPortNumber = m_OldCmd;
                MainDataList.SupportData.iTCPFileTransferPortNumber = m_OldFiles;
            }
        }

        [Fact]
        public void AnEventRegistrationThroughTheStandInListsTheCamerasEventsAndAnAddedEventRowIsSaved()
        {
            m_Fx.CreateSystem("Cam01", "txtIxmv7", "1");
            // The station number is looked up by model, because the new system decides it.
            string no = ProgramFixture.NumberOf("IX-MV7");
            // The station at the stand-in's address (as List View > IP Address leaves it) and its camera (as Register Cameras leaves it).
            MainDataList.TerminalBaseList[no].TerminalData["NE_IPV4_SRC_ADDR"] = "127.0.0.11";
            // The address is written both to the loaded TerminalData and to the database.
            ProgramFixture.WithDb(c => ProgramFixture.Store(c, no, "NE_IPV4_SRC_ADDR", "127.0.0.11"));
            // Camera 001 is registered at index 0 with the ID and password the dialog enters
            // later.
            SSCommon.WriteRegistedCamera(new Dictionary<int, List<string>> { { 0, new List<string> { "001", "127.0.0.20", "", "camuser", "campass", "", "127.0.0.20", "" } } });
            // ready is set once Station.exe prints "listening on", and the test waits at most 30 s
            // for it.
            var ready = new ManualResetEventSlim();
            var station = new Process
            {
                StartInfo = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" 127.0.0.2 IX-MV7,00:0B:5D:00:00:01,{2},\"{3}\",ip=127.0.0.11 " +
                    "camera=127.0.0.20,rtsp://127.0.0.20/live,event=tns1:VideoSource/MotionAlarm,event=tns1:Device/Trigger/DigitalInput",
                    Path.Combine(m_Fx.AppPath, "Station.exe"), Path.Combine(m_Fx.AppPath, "Config", "SupportSoftReadOnly.XML"), no,
                    Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "cam-station"))) { UseShellExecute = false, RedirectStandardOutput = true },
            };
            // The handler is attached before Start and BeginOutputReadLine, so the first output
            // line cannot be missed.
            station.OutputDataReceived += (s, e) => { if (e.Data != null && e.Data.Contains("listening on")) ready.Set(); };
            station.Start();
            station.BeginOutputReadLine();
            try
            {
                Assert.True(ready.Wait(TimeSpan.FromSeconds(30)), "the stand-in did not start");
                var listed = new List<string>();
                Ui.Run(() =>
                {
                    var scr = m_Fx.OpenStationScreen(no, "FU_NW_CAMERA_REPORT_TONE_COUNT");
                    var h = scr.Handle;
                    // Network Camera Event > Register Events: the camera, Get, the first event checked, OK.
                    var timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Camera_btnRegistEvent_Click does not return while the dialog is open, so a
                    // 100 ms UI timer drives the dialog from inside that call. The timer stops at
                    // the first tick that finds the dialog visible.
                    timer.Tick += (s, e) =>
                    {
                        var dlg = Application.OpenForms.OfType<NetworkCameraEventRegistration>().FirstOrDefault();
                        if (dlg == null || !dlg.Visible) return;
                        timer.Stop();
                        Priv.Get<ListView>(dlg, "lvCamera").Items[0].Selected = true;
                        Priv.SetText(dlg, "txtId", "camuser");
                        Priv.SetText(dlg, "txtPassword", "campass");
                        Priv.Call(dlg, "btnGet_Click");
                        // The events listed after Get are kept in listed, which the assertion
                        // checks once the handler returns.
                        var events = Priv.Get<ListView>(dlg, "lvEvent").Items.Cast<ListViewItem>().ToList();
                        listed.AddRange(events.Select(i => i.Text));
                        if (events.Count > 0) events[0].Checked = true;
                        Priv.Call(dlg, "btnOK_Click");
                        // The dialog is closed if OK left it open, so the handler call can return.
                        if (dlg.Visible) dlg.Close();
                    };
                    timer.Start();
                    Priv.Call(scr, "Camera_btnRegistEvent_Click");
                    timer.Dispose();
                    // Both topics the camera offers must be listed, in that order.
                    Assert.Equal(new[] { "tns1:VideoSource/MotionAlarm", "tns1:Device/Trigger/DigitalInput" }, listed);

                    // The added row's action and sound picked in the grid (an action other than a call needs no destination), then the main window's save.
                    var grid = Priv.Get<Controls.NetWorkCameraLink>(scr, "m_Camera").gdEvent;
                    // Row 1 gets the action shown for key "1" in column 3 and Tone 5 in column 4.
                    ProgramFixture.EditCell(grid, 1, 3, ComboBoxItems.NwCameraSelectAction["1"]);
                    ProgramFixture.EditCell(grid, 1, 4, "Tone 5");
                    Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                });
                // Camera number, camera name, topic, action, ID, password, ..., tone.
                Assert.Equal("001&&&127.0.0.20&&&tns1:VideoSource/MotionAlarm&&&1&&&camuser&&&campass&&&&&&&&&&&&5&&&",
                    ProgramFixture.WithDb(c => SSCommon.DBDataRead(c, no, "FU_NW_CAMERA_INTERLOCK_VER3")));
            }
            finally
            {
                // The station process is killed and waited for before the fixture's system is
                // loaded again.
                station.Kill();
                station.WaitForExit();
                m_Fx.LoadSystem(ProgramFixture.SystemName);
            }
        }

        [Fact]
        public void UploadSchedulesLeavesAStationNotYetAssociatedUnchecked()
        {
            m_Fx.CreateSystem("NoAssoc01", "txtIxmv7", "1"); // a new system: its station has no association (no address) yet
            try
            {
                Ui.Run(() =>
                {
                    using (var dlg = new ScheduleFileUpload(new List<string> { No }))
                    {
                        var g = Priv.Get<C1.Win.C1FlexGrid.C1FlexGridBase>(dlg, "gdUpload");
                        int row = Enumerable.Range(g.Rows.Fixed, g.Rows.Count - g.Rows.Fixed).First(r => Convert.ToString(g.GetData(r, 1)) == No);
                        // The row of 0001 must not be Checked; None or Unchecked both pass.
                        Assert.NotEqual(C1.Win.C1FlexGrid.CheckEnum.Checked, g.GetCellCheck(row, 0));
                    }
                });
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }
    }
}
