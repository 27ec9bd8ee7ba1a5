// Stand-in for one or several intercom stations on the LAN (devices; they are not rebuilt here). It
// answers what the program sends, from what each station holds or was sent:
//  - the UDP side (Transmissions/NetworkCommon.cs, UdpReceiveThread / ConversionReceiveMsg) on
//    UDP_PORT_NUMBER of <address>, bound with ReuseAddress beside the program's socket on 0.0.0.0:
//    a search (0001) gets one 255-byte 0101 reply per station (its number is the BI_NODE_NO of the
//    setting file it holds, the command line's until it holds one); an IP setting (0002/0016, 132 bytes) gets
//    the 0102 (8 bytes) / 0116 (45 bytes) acknowledgement for that MAC, and the station takes the
//    address, mask and gateway it was given (it then listens on that address too, if it is local here);
//  - the TCP command protocol (CreateRequestHeader) on TCP_PORT_NUMBER: the reply carries the
//    request's message type + 0x0100 and result 0000, and for the requests below the fields the
//    parser reads: sound list (0019, a list of the .wav files in the folder), image list (001D, the
//    .png files), firmware unzip / status / update / status (0006-0009, done once the uploaded file
//    is held), mail test (001F, an SMTP dialogue with the server of the setting file held), CSR
//    (0020, made from the fields sent), SIF upload / download (0013 / 0014, the SIF file of each kind
//    the upload named, once it is held), network camera, its video profiles and its events (000D,
//    0011/0027, 0012/0028, the cameras given on the command line);
//  - the IX-SOFT file transfer (Transmissions/IXFileTransfer.cs, TLS with a self-signed certificate
//    made at start) on TCP_FILE_TRANSPORT_PORT_NUMBER: files put are stored in the station's folder
//    and served back.
// A TCP connection is answered by the station whose address it was made to. The setting file named by
// SettingUpdate is the one SettingDownload names. A public key sent by SetPubKey is kept in
// <folder>/authorized_keys, for an SSH server whose SFTP upload folder is <folder> (models other
// than IX-SOFT transfer files by SFTP).
// Usage: mono Station.exe <SupportSoftReadOnly.XML> <address> <station>... [camera=<address>,<profile>...[,event=<event>]...]...
//   <station> = <model>,<MAC>,<number>,<folder>[,fw=<version>][,ip=<address>][,key]   e.g. IX-MV7,00:0B:5D:00:00:01,0101,/tmp/st1
//   (firmware version 6.00 and <address> unless given; ip= for a station that already took its address)
//   or:        mono Station.exe <SupportSoftReadOnly.XML> [folder] [key]   (one station on 127.0.0.1, no UDP side)
// "key": a model that takes SFTP logins by key only (IX-MV7 and the other models outside
// Device.IsIxTerminal); its FtpGet reply has no password, so the program registers a key.
using System;
using System.Collections.Generic;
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
using System.Xml.Linq;
using Org.BouncyCastle.Asn1;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Station
{
    /// <summary>What one station holds.</summary>
    internal sealed class Unit
    {
        public string Model = string.Empty;
        public byte[] Mac = new byte[6];
        public string Number = string.Empty;
        public string Folder;
        public bool KeyLogin;
        public IPAddress Address;
        public IPAddress Mask = IPAddress.Parse("255.0.0.0");
        public IPAddress Gateway = IPAddress.Any;
        public byte Method;
        public string Name = string.Empty;
        public string Firmware;
        public string SettingFile;
        public readonly Dictionary<byte, string> SifFiles = new Dictionary<byte, string>();
        public string Unzipped;
        public bool Updated;

        public string MacText { get { return BitConverter.ToString(Mac).Replace("-", ":"); } }
    }

    internal static class Program
    {
        // Header of a request: command 2, ID (Base64) 44, password (Base64) 44, reserve, total size.
        private const int HEADER = 94;
        private static readonly List<Unit> s_Units = new List<Unit>();
        private static readonly Dictionary<string, string[]> s_Cameras = new Dictionary<string, string[]>();
        private static readonly HashSet<string> s_Listening = new HashSet<string>();
        private static int s_TcpPort, s_FilePort;
        private static X509Certificate2 s_Certificate;

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Station.exe <SupportSoftReadOnly.XML> <address> <model>,<MAC>,<number>,<folder>[,fw=<version>][,ip=<address>][,key]... [camera=<address>,<profile>...[,event=<event>]...]...");
                Console.Error.WriteLine("   or: Station.exe <SupportSoftReadOnly.XML> [folder] [key]");
                return 2;
            }
            XDocument config = XDocument.Load(args[0]);
            Func<string, int> port = key => int.Parse(config.Descendants("SYSTEM")
                .First(e => (string)e.Attribute("KEYNAME") == key).Attribute("VALUE").Value);
            s_TcpPort = port("TCP_PORT_NUMBER");
            s_FilePort = port("TCP_FILE_TRANSPORT_PORT_NUMBER");
            s_Certificate = CreateCertificate();

            IPAddress address;
            if (args.Length > 1 && IPAddress.TryParse(args[1], out address))
            {
                foreach (string arg in args.Skip(2))
                {
                    string[] f = arg.Split(',');
                    if (arg.StartsWith("camera="))
                    {
                        s_Cameras[f[0].Substring("camera=".Length)] = f.Skip(1).ToArray();
                        continue;
                    }
                    s_Units.Add(new Unit
                    {
                        Model = f[0],
                        Mac = Enumerable.Range(0, 6).Select(i => Convert.ToByte(f[1].Replace(":", "").Replace("-", "").Substring(i * 2, 2), 16)).ToArray(),
                        Number = f[2],
                        Folder = Path.GetFullPath(f[3]),
                        KeyLogin = f.Skip(4).Contains("key"),
                        Firmware = f.Skip(4).Where(x => x.StartsWith("fw=")).Select(x => x.Substring(3)).DefaultIfEmpty("6.00").First(),
                        Address = f.Skip(4).Where(x => x.StartsWith("ip=")).Select(x => IPAddress.Parse(x.Substring(3))).DefaultIfEmpty(address).First(),
                    });
                }
                UdpClient udp = new UdpClient(AddressFamily.InterNetwork);
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(address, port("UDP_PORT_NUMBER")));
                new Thread(() => HandleUdp(udp)) { IsBackground = true }.Start();
                Log("UDP on " + address + ":" + port("UDP_PORT_NUMBER"));
            }
            else
            {
                s_Units.Add(new Unit
                {
                    Folder = Path.GetFullPath(args.Length > 1 ? args[1] : "station-files"),
                    KeyLogin = args.Length > 2 && args[2] == "key",
                    Address = IPAddress.Loopback,
                });
            }
            foreach (Unit unit in s_Units)
            {
                Directory.CreateDirectory(unit.Folder);
                Log(string.Format("station {0} {1} {2} on {3}, folder {4}", unit.Number, unit.Model, unit.MacText, unit.Address, unit.Folder));
            }
            foreach (Unit unit in s_Units)
            {
                Listen(unit.Address);
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }

        /// <summary>Starts the command and file-transfer listeners on an address (once).</summary>
        private static void Listen(IPAddress address)
        {
            lock (s_Listening)
            {
                if (!s_Listening.Add(address.ToString()))
                {
                    return;
                }
            }
            try
            {
                Listen(address, s_TcpPort, HandleCommand);
                Listen(address, s_FilePort, HandleFileTransfer);
            }
            catch (SocketException ex)
            {
                // An address that is not local here (a planned subnet needs e.g. `ip route add local 192.168.1.0/24 dev lo`).
                Log("not listening on " + address + ": " + ex.Message);
                lock (s_Listening)
                {
                    s_Listening.Remove(address.ToString());
                }
                return;
            }
            Log("listening on " + address + ": commands :" + s_TcpPort + ", files :" + s_FilePort);
        }

        private static void Listen(IPAddress address, int port, Action<TcpClient, Unit> handler)
        {
            TcpListener listener = new TcpListener(address, port);
            listener.Start();
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() =>
                    {
                        try
                        {
                            using (client)
                            {
                                client.ReceiveTimeout = 10000;
                                IPAddress local = ((IPEndPoint)client.Client.LocalEndPoint).Address;
                                handler(client, s_Units.FirstOrDefault(u => u.Address.Equals(local)) ?? s_Units[0]);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log("error: " + ex.Message);
                        }
                    }) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        #region UDP: search and IP setting
        private static void HandleUdp(UdpClient udp)
        {
            while (true)
            {
                IPEndPoint remote = null;
                byte[] request = udp.Receive(ref remote);
                int command = request.Length >= 2 ? (request[0] << 8) | request[1] : -1;
                Log(string.Format("UDP {0:X4} from {1} ({2} bytes)", command, remote, request.Length));
                if (command == 0x0001)
                {
                    foreach (Unit unit in s_Units)
                    {
                        byte[] reply = SearchReply(unit);
                        udp.Send(reply, reply.Length, remote);
                    }
                }
                else if ((command == 0x0002 || command == 0x0016) && request.Length >= 132)
                {
                    // Command, MAC 6, method 1, address 16, mask 16, gateway 16, name 73, reply port 2.
                    Unit unit = s_Units.FirstOrDefault(u => u.Mac.SequenceEqual(request.Skip(2).Take(6)));
                    if (unit == null)
                    {
                        Log("  no station with MAC " + BitConverter.ToString(request, 2, 6));
                        continue;
                    }
                    IPAddress given = new IPAddress(request.Skip(9).Take(4).ToArray());
                    if (!given.Equals(IPAddress.Any))
                    {
                        unit.Address = given;
                        unit.Mask = new IPAddress(request.Skip(25).Take(4).ToArray());
                        unit.Gateway = new IPAddress(request.Skip(41).Take(4).ToArray());
                    }
                    unit.Method = request[8];
                    unit.Name = Text(request, 57, 73);
                    int replyPort = (request[130] << 8) | request[131];
                    Log(string.Format("  station {0} {1} takes {2}/{3} gateway {4} method {5} name [{6}], ack to port {7}",
                        unit.Number, unit.MacText, unit.Address, unit.Mask, unit.Gateway, unit.Method, unit.Name, replyPort));
                    byte[] ack = new byte[command == 0x0002 ? 8 : 45];
                    ack[0] = 0x01;
                    ack[1] = (byte)command;
                    Array.Copy(unit.Mac, 0, ack, 2, 6);
                    if (command == 0x0016)
                    {
                        // ack[8] = 00: the setting was taken (ListSettingAssociation.CheckNetworkSetThread)
                        Array.Copy(unit.Address.GetAddressBytes(), 0, ack, 9, 4);
                        Array.Copy(unit.Mask.GetAddressBytes(), 0, ack, 25, 4);
                        Array.Copy(unit.Gateway.GetAddressBytes(), 0, ack, 29, 4);
                    }
                    udp.Send(ack, ack.Length, new IPEndPoint(remote.Address, replyPort));
                    Listen(unit.Address);
                }
            }
        }

        /// <summary>The 255-byte search reply (NetworkCommon.ConversionReceiveMsg, TermSearch_NewIX).</summary>
        private static byte[] SearchReply(Unit unit)
        {
            byte[] reply = new byte[255];
            reply[0] = 0x01;
            reply[1] = 0x01;
            Array.Copy(unit.Mac, 0, reply, 2, 6);
            reply[8] = unit.Method;                                         // IPv4 (0 or 2)
            Array.Copy(unit.Address.GetAddressBytes(), 0, reply, 9, 4);     // address
            Array.Copy(unit.Mask.GetAddressBytes(), 0, reply, 25, 4);       // mask
            PutText(reply, 29, 25, unit.Model);                             // model (DeviceTypeList KEYNAME)
            PutText(reply, 56, 73, unit.Name);                              // name
            Array.Copy(unit.Gateway.GetAddressBytes(), 0, reply, 129, 4);   // gateway
            string number = Setting(unit, "BI_NODE_NO");
            PutText(reply, 145, 33, number == string.Empty ? unit.Number : number); // number (the setting file's, once it holds one)
            PutText(reply, 178, 73, Setting(unit, "BI_LOCATION"));          // location
            PutText(reply, 251, 4, unit.Firmware);                          // firmware
            return reply;
        }
        #endregion

        /// <summary>A value of the setting file the station holds (KEY="value" lines), or "".</summary>
        private static string Setting(Unit unit, string key)
        {
            string path = unit.SettingFile == null ? null : Path.Combine(unit.Folder, unit.SettingFile);
            if (path == null || !File.Exists(path))
            {
                return string.Empty;
            }
            // Setting files are put gzip-compressed (".gz").
            string[] lines = path.EndsWith(".gz")
                ? new StreamReader(new GZipStream(File.OpenRead(path), CompressionMode.Decompress)).ReadToEnd().Split('\n')
                : File.ReadAllLines(path);
            string line = lines.Select(l => l.TrimEnd('\r')).FirstOrDefault(l => l.StartsWith(key + "="));
            return line == null ? string.Empty : line.Substring(key.Length + 1).Trim().Trim('"');
        }

        #region TCP command protocol
        private static void HandleCommand(TcpClient client, Unit unit)
        {
            NetworkStream stream = client.GetStream();
            byte[] request = ReadExactly(stream, HEADER);
            // The size field (bytes 92-93, big-endian; one byte for most commands) is the total length.
            int total = (request[92] << 8) | request[93];
            if (total > HEADER)
            {
                request = request.Concat(ReadExactly(stream, total - HEADER)).ToArray();
            }
            int command = (request[0] << 8) | request[1];
            string id = FromBase64(request, 2);
            Log(string.Format("station {0}: command {1:X4} from {2} id=[{3}] size={4}", unit.Number, command, client.Client.RemoteEndPoint, id, request.Length));

            byte[] reply = new byte[256];
            int response = command | 0x0100;
            reply[0] = (byte)(response >> 8);
            reply[1] = (byte)response;
            // reply[2..3] = 0000 (success)
            switch (command)
            {
                case 0x0003: // FtpGet: user, password (Base64, as sent), transfer host
                case 0x0033: // FtpGetVer3
                    PutText(reply, 8, 44, id);
                    if (!unit.KeyLogin)
                    {
                        Array.Copy(request, 46, reply, 52, 44);
                    }
                    IPAddress host = ((IPEndPoint)client.Client.LocalEndPoint).Address;
                    byte[] address = host.GetAddressBytes();
                    Array.Copy(address, 0, reply, 96, address.Length);
                    break;
                case 0x0006: // FirmwareUnzip: mode, file name; the file must have been put
                    string firmware = Path.GetFileName(Text(request, HEADER + 1, 64));
                    bool held = File.Exists(Path.Combine(unit.Folder, firmware));
                    Log("  firmware unzip [" + firmware + "] " + (held ? "unpacked" : "not found"));
                    unit.Unzipped = held ? firmware : null;
                    unit.Updated = false;
                    reply[3] = (byte)(held ? 0 : 1);
                    break;
                case 0x0007: // FirmwareUnzipConfirm: 0001 once the file is unpacked
                    if (unit.Unzipped == null)
                    {
                        reply[3] = 1;
                    }
                    reply[9] = 1;
                    break;
                case 0x0008: // FirmwareUpdate: applies the unpacked file
                    unit.Updated = unit.Unzipped != null;
                    reply[3] = (byte)(unit.Updated ? 0 : 1);
                    Log("  firmware update " + (unit.Updated ? "applied [" + unit.Unzipped + "]" : "refused: nothing unpacked"));
                    break;
                case 0x0009: // FirmwareUpdateConfirm: progress 100, or 65535 when nothing was applied
                    int progress = unit.Updated ? 100 : 0xFFFF;
                    reply[8] = (byte)(progress >> 8);
                    reply[9] = (byte)progress;
                    break;
                case 0x000A: // SettingUpdate: kind, file name; the file must have been put
                case 0x0031: // SettingUpdateVer2
                    string updated = Path.GetFileName(Text(request, 95, 64));
                    bool exists = File.Exists(Path.Combine(unit.Folder, updated));
                    Log("  setting update [" + updated + "] " + (exists ? "applied" : "not found"));
                    if (exists)
                    {
                        unit.SettingFile = updated;
                    }
                    else
                    {
                        reply[3] = 1; // 0001: command failed
                    }
                    reply[8] = 1; // Ver2: one record (host byte order)
                    break;
                case 0x000B: // SettingDownload: name of the setting file held
                case 0x0032: // SettingDownloadVer2
                    if (unit.SettingFile == null)
                    {
                        reply[3] = 1;
                        break;
                    }
                    Log("  setting file [" + unit.SettingFile + "]");
                    PutText(reply, 8, 64, unit.SettingFile);
                    reply[72] = 1;
                    break;
                case 0x000C: // SettingDownloadFix
                    Log("  download done [" + Text(request, 94, 64) + "]");
                    break;
                case 0x000D: // NetworkCameraGet: address of a camera it knows
                    PutText(reply, 8, 64, s_Cameras.Keys.FirstOrDefault() ?? string.Empty);
                    break;
                case 0x0011: // GetCameraImage: kind, address 16, ID, password
                case 0x0027: // GetCameraImageVer2: kind, address or host name 64, ID, password
                case 0x0012: // GetCameraEvent: as GetCameraImage
                case 0x0028: // GetCameraEventVer2: as GetCameraImageVer2
                    byte kind = request[HEADER]; // 00 IPv4, 01 IPv6, 02 host name
                    string camera = kind == 2 ? Text(request, HEADER + 1, 64)
                        : new IPAddress(request.Skip(HEADER + 1).Take(kind == 1 ? 16 : 4).ToArray()).ToString();
                    string[] given;
                    if (!s_Cameras.TryGetValue(camera, out given))
                    {
                        Log("  no camera " + camera);
                        reply[3] = 1;
                        break;
                    }
                    string[] profiles = given.Where(g => !g.StartsWith("event=")).ToArray();
                    string[] events = given.Where(g => g.StartsWith("event=")).Select(g => g.Substring("event=".Length)).ToArray();
                    if (command == 0x0012 || command == 0x0028)
                    {
                        // Count, then the events (topics) 256 bytes each.
                        reply = reply.Concat(new byte[Math.Max(0, 9 + events.Length * 256 - reply.Length)]).ToArray();
                        reply[8] = (byte)events.Length;
                        for (int i = 0; i < events.Length; i++)
                        {
                            PutText(reply, 9 + i * 256, 256, events[i]);
                        }
                        Log("  camera " + camera + " events: " + string.Join(" ", events));
                        break;
                    }
                    // Still image 128, moving image 128, count, then the video profiles 65 bytes each.
                    reply = reply.Concat(new byte[Math.Max(0, 265 + profiles.Length * 65 - reply.Length)]).ToArray();
                    reply[264] = (byte)profiles.Length;
                    for (int i = 0; i < profiles.Length; i++)
                    {
                        PutText(reply, 265 + i * 65, 65, profiles[i]);
                    }
                    Log("  camera " + camera + ": " + string.Join(" ", profiles));
                    break;
                case 0x0010: // SetTime: second, minute, hour, day, month, year-1900 (4 bytes each)
                    Func<int, int> field = i => (request[HEADER + i * 4 + 2] << 8) | request[HEADER + i * 4 + 3];
                    Log(string.Format("  set time {0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        field(5) + 1900, field(4), field(3), field(2), field(1), field(0)));
                    break;
                case 0x0013: // SIFUpload: kind, file name; the file must have been put
                    string sif = Path.GetFileName(Text(request, HEADER + 1, 64));
                    bool put = File.Exists(Path.Combine(unit.Folder, sif));
                    Log("  SIF kind " + request[HEADER] + " [" + sif + "] " + (put ? "taken" : "not found"));
                    if (put)
                    {
                        unit.SifFiles[request[HEADER]] = sif;
                    }
                    else
                    {
                        reply[3] = 1;
                    }
                    break;
                case 0x0014: // SIFDownload: kind; name of the SIF file of that kind held
                    string sifHeld;
                    if (!unit.SifFiles.TryGetValue(request[HEADER], out sifHeld))
                    {
                        Log("  no SIF file of kind " + request[HEADER]);
                        reply[3] = 1;
                        break;
                    }
                    Log("  SIF file [" + sifHeld + "]");
                    PutText(reply, 8, 64, sifHeld);
                    break;
                case 0x0019: // SoundFileListDownload: a list "number,name,size" of the sound files held (gzip)
                    string[] sounds = Directory.GetFiles(unit.Folder, "*.wav").OrderBy(f => f, StringComparer.Ordinal).ToArray();
                    using (StreamWriter list = new StreamWriter(new GZipStream(File.Create(Path.Combine(unit.Folder, "soundlist.txt.gz")), CompressionMode.Compress)))
                    {
                        foreach (string line in sounds.Select((f, i) => (i + 1) + "," + Path.GetFileName(f) + "," + new FileInfo(f).Length))
                        {
                            list.WriteLine(line);
                        }
                    }
                    if (sounds.Length == 0)
                    {
                        // Mono's GZipStream writes not even its header when nothing is written: an empty gzip by hand.
                        File.WriteAllBytes(Path.Combine(unit.Folder, "soundlist.txt.gz"), new byte[] { 0x1F, 0x8B, 8, 0, 0, 0, 0, 0, 0, 0xFF, 3, 0, 0, 0, 0, 0, 0, 0, 0, 0 });
                    }
                    PutText(reply, 8, 64, "soundlist.txt.gz");
                    Log("  sound list: " + sounds.Length + " file(s)");
                    break;
                case 0x001D: // PngDownload: up to three image files held
                    string[] images = Directory.GetFiles(unit.Folder, "*.png").OrderBy(f => f, StringComparer.Ordinal).Take(3).ToArray();
                    for (int i = 0; i < images.Length; i++)
                    {
                        PutText(reply, 8 + i * 64, 64, Path.GetFileName(images[i]));
                    }
                    Log("  image list: " + images.Length + " file(s)");
                    break;
                case 0x001F: // MailSendTest: the SMTP reply code of a test mail, 0 when no server answers
                    int code = MailTest(unit);
                    reply[8] = (byte)(code >> 8);
                    reply[9] = (byte)code;
                    break;
                case 0x0020: // CsrCreate: C 2, ST 128, L 128, O 64, OU 64, CN 64
                    string[] values = { Text(request, 94, 2), Text(request, 96, 128), Text(request, 224, 128),
                        Text(request, 352, 64), Text(request, 416, 64), Text(request, 480, 64) };
                    DerObjectIdentifier[] oids = { X509Name.C, X509Name.ST, X509Name.L, X509Name.O, X509Name.OU, X509Name.CN };
                    X509Name subject = new X509Name(oids.Where((o, i) => values[i] != "").ToList(), values.Where(v => v != "").ToList());
                    File.WriteAllText(Path.Combine(unit.Folder, "server.csr"), CreateCsr(subject));
                    PutText(reply, 8, 64, "server.csr");
                    Log("  CSR " + subject);
                    break;
                case 0x0050: // SetPubKey: the key line (600 bytes) is allowed for SFTP login
                    File.WriteAllText(Path.Combine(unit.Folder, "authorized_keys"), Text(request, HEADER, 600) + "\n");
                    Log("  public key stored in " + Path.Combine(unit.Folder, "authorized_keys"));
                    break;
                case 0x0051: // DelPubKey
                    File.Delete(Path.Combine(unit.Folder, "authorized_keys"));
                    Log("  public key removed");
                    break;
            }
            stream.Write(reply, 0, reply.Length);
        }

        /// <summary>Sends a test mail to the first address of the setting file held, by its SMTP server.</summary>
        private static int MailTest(Unit unit)
        {
            string server = Setting(unit, "FU_SMTP_SERVER_NAME");
            string to = Setting(unit, "FU_DST_EMAIL_ADDR_1");
            int port;
            if (!int.TryParse(Setting(unit, "FU_SMTP_PORT_NO"), out port))
            {
                port = 25;
            }
            int code = 0;
            try
            {
                using (TcpClient smtp = new TcpClient())
                {
                    smtp.Connect(server, port);
                    smtp.ReceiveTimeout = 5000;
                    StreamReader reader = new StreamReader(smtp.GetStream(), Encoding.ASCII);
                    StreamWriter writer = new StreamWriter(smtp.GetStream(), Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                    Func<string, int> say = line =>
                    {
                        if (line != null)
                        {
                            writer.WriteLine(line);
                        }
                        string answer;
                        do
                        {
                            answer = reader.ReadLine() ?? "000";
                        } while (answer.Length > 3 && answer[3] == '-');
                        return int.Parse(answer.Substring(0, 3));
                    };
                    string from = "station" + unit.Number + "@" + unit.Address;
                    foreach (string line in new[] { null, "HELO station" + unit.Number, "MAIL FROM:<" + from + ">", "RCPT TO:<" + to + ">", "DATA",
                        "From: " + from + "\r\nTo: " + to + "\r\nSubject: Mail test\r\n\r\nMail test from station " + unit.Number + ".\r\n." })
                    {
                        code = say(line);
                        if (code >= 400)
                        {
                            break;
                        }
                    }
                    writer.WriteLine("QUIT");
                }
            }
            catch (Exception ex)
            {
                Log("  mail: " + ex.Message);
            }
            Log("  mail test to [" + to + "] by " + server + ":" + port + ": " + code);
            return code;
        }

        private static string CreateCsr(X509Name subject)
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            Pkcs10CertificationRequest csr = new Pkcs10CertificationRequest(
                new Asn1SignatureFactory("SHA256WITHRSA", keys.Private), subject, keys.Public, null);
            using (StringWriter text = new StringWriter())
            {
                new PemWriter(text).WriteObject(csr);
                return text.ToString();
            }
        }

        private static string FromBase64(byte[] data, int offset)
        {
            try
            {
                return Encoding.UTF8.GetString(Convert.FromBase64String(Text(data, offset, 44)));
            }
            catch (FormatException)
            {
                return string.Empty;
            }
        }

        private static string Text(byte[] data, int offset, int size)
        {
            return Encoding.UTF8.GetString(data, offset, Math.Min(size, data.Length - offset)).TrimEnd('\0');
        }

        private static void PutText(byte[] data, int offset, int size, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            Array.Copy(bytes, 0, data, offset, Math.Min(size, bytes.Length));
        }
        #endregion

        #region IX-SOFT file transfer
        private static void HandleFileTransfer(TcpClient client, Unit unit)
        {
            using (SslStream ssl = new SslStream(client.GetStream(), false))
            {
                ssl.AuthenticateAsServer(s_Certificate, false, SslProtocols.Tls12, false);
                int op = ssl.ReadByte();
                int kind = BigEndianInt(ReadExactly(ssl, 4));
                string name = Encoding.UTF8.GetString(ReadExactly(ssl, BigEndianInt(ReadExactly(ssl, 2))));
                long length = BitConverter.ToInt64(ReadExactly(ssl, 8).Reverse().ToArray(), 0);
                string path = Path.Combine(unit.Folder, Path.GetFileName(name));
                if (op == 'P')
                {
                    using (FileStream fs = File.Create(path))
                    {
                        Copy(ssl, fs, length);
                    }
                    ssl.WriteByte(0);
                    Log("put " + path + " (kind " + kind + ", " + length + " bytes)");
                }
                else if (op == 'G' && File.Exists(path))
                {
                    byte[] nameBytes = Encoding.UTF8.GetBytes(name);
                    long size = new FileInfo(path).Length;
                    ssl.WriteByte(0);
                    ssl.Write(BigEndian(BitConverter.GetBytes(kind)), 0, 4);
                    ssl.Write(BigEndian(BitConverter.GetBytes((ushort)nameBytes.Length)), 0, 2);
                    ssl.Write(nameBytes, 0, nameBytes.Length);
                    ssl.Write(BigEndian(BitConverter.GetBytes(size)), 0, 8);
                    using (FileStream fs = File.OpenRead(path))
                    {
                        fs.CopyTo(ssl);
                    }
                    Log("get " + path + " (kind " + kind + ", " + size + " bytes)");
                }
                else
                {
                    ssl.WriteByte(1);
                    Log("refused op=" + (char)op + " " + path);
                }
                ssl.Flush();
            }
        }

        private static void Copy(Stream from, Stream to, long length)
        {
            byte[] buffer = new byte[81920];
            while (length > 0)
            {
                int read = from.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                to.Write(buffer, 0, read);
                length -= read;
            }
        }

        private static X509Certificate2 CreateCertificate()
        {
            RsaKeyPairGenerator generator = new RsaKeyPairGenerator();
            generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
            AsymmetricCipherKeyPair keys = generator.GenerateKeyPair();
            X509V3CertificateGenerator builder = new X509V3CertificateGenerator();
            X509Name name = new X509Name("CN=127.0.0.1");
            builder.SetSerialNumber(BigInteger.ValueOf(DateTime.UtcNow.Ticks));
            builder.SetIssuerDN(name);
            builder.SetSubjectDN(name);
            builder.SetNotBefore(DateTime.UtcNow.AddDays(-1));
            builder.SetNotAfter(DateTime.UtcNow.AddYears(1));
            builder.SetPublicKey(keys.Public);
            Org.BouncyCastle.X509.X509Certificate certificate = builder.Generate(new Asn1SignatureFactory("SHA256WITHRSA", keys.Private));
            // Packed as PKCS#12 so that SslStream gets the certificate with its private key.
            Pkcs12Store store = new Pkcs12StoreBuilder().Build();
            store.SetKeyEntry("station", new AsymmetricKeyEntry(keys.Private), new[] { new X509CertificateEntry(certificate) });
            using (MemoryStream pfx = new MemoryStream())
            {
                store.Save(pfx, "station".ToCharArray(), new SecureRandom());
                return new X509Certificate2(pfx.ToArray(), "station", X509KeyStorageFlags.Exportable);
            }
        }
        #endregion

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int offset = 0; offset < count;)
            {
                int read = stream.Read(data, offset, count - offset);
                if (read <= 0)
                {
                    throw new EndOfStreamException();
                }
                offset += read;
            }
            return data;
        }

        private static int BigEndianInt(byte[] data)
        {
            return data.Aggregate(0, (value, b) => (value << 8) | b);
        }

        private static byte[] BigEndian(byte[] data)
        {
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return data;
        }
    }
}
