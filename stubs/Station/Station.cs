// Stand-in for an intercom station on the LAN (a device; it is not rebuilt here). It listens on
// 127.0.0.1 only and answers what the program sends:
//  - the TCP command protocol (Transmissions/NetworkCommon.cs, CreateRequestHeader / ConversionReceiveMsg)
//    on TCP_PORT_NUMBER: the reply carries the request's message type + 0x0100 and result 0000;
//  - the IX-SOFT file transfer (Transmissions/IXFileTransfer.cs, TLS with a self-signed certificate
//    made at start) on TCP_FILE_TRANSPORT_PORT_NUMBER: files put are stored in <folder> and served back.
// The setting file named by SettingUpdate is the one SettingDownload names. A public key sent by
// SetPubKey is kept in <folder>/authorized_keys, for an SSH server whose SFTP upload folder is <folder>
// (other models transfer files by SFTP).
// Usage: mono Station.exe <SupportSoftReadOnly.XML> [folder] [key]
// "key": a model that takes SFTP logins by key only (IX-MV7 and the other models outside
// Device.IsIxTerminal); its FtpGet reply has no password, so the program registers a key.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading;
using System.Xml.Linq;
using Org.BouncyCastle.Asn1.X509;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Operators;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Pkcs;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.X509;

namespace Station
{
    internal static class Program
    {
        // Header of a request: command 2, ID (Base64) 44, password (Base64) 44, reserve, total size.
        private const int HEADER = 94;
        private static string s_Folder;
        private static string s_SettingFile;
        private static bool s_KeyLogin;
        private static X509Certificate2 s_Certificate;

        private static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: Station.exe <SupportSoftReadOnly.XML> [folder] [key]");
                return 2;
            }
            XDocument config = XDocument.Load(args[0]);
            Func<string, int> port = key => int.Parse(config.Descendants("SYSTEM")
                .First(e => (string)e.Attribute("KEYNAME") == key).Attribute("VALUE").Value);
            s_Folder = Path.GetFullPath(args.Length > 1 ? args[1] : "station-files");
            Directory.CreateDirectory(s_Folder);
            s_KeyLogin = args.Length > 2 && args[2] == "key";
            s_Certificate = CreateCertificate();

            Listen(port("TCP_PORT_NUMBER"), HandleCommand);
            Listen(port("TCP_FILE_TRANSPORT_PORT_NUMBER"), HandleFileTransfer);
            Log("station on 127.0.0.1: commands :" + port("TCP_PORT_NUMBER") + ", files :" + port("TCP_FILE_TRANSPORT_PORT_NUMBER") + ", folder " + s_Folder);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }

        private static void Log(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff") + " " + text);
        }

        private static void Listen(int port, Action<TcpClient> handler)
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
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
                                handler(client);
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

        #region TCP command protocol
        private static void HandleCommand(TcpClient client)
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
            Log(string.Format("command {0:X4} from {1} id=[{2}] size={3}", command, client.Client.RemoteEndPoint, id, request.Length));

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
                    if (!s_KeyLogin)
                    {
                        Array.Copy(request, 46, reply, 52, 44);
                    }
                    IPAddress host = ((IPEndPoint)client.Client.LocalEndPoint).Address;
                    byte[] address = host.GetAddressBytes();
                    Array.Copy(address, 0, reply, 96, address.Length);
                    break;
                case 0x000A: // SettingUpdate: kind, file name; the file must have been put
                case 0x0031: // SettingUpdateVer2
                    string updated = Path.GetFileName(Text(request, 95, 64));
                    bool exists = File.Exists(Path.Combine(s_Folder, updated));
                    Log("  setting update [" + updated + "] " + (exists ? "applied" : "not found"));
                    if (exists)
                    {
                        s_SettingFile = updated;
                    }
                    else
                    {
                        reply[3] = 1; // 0001: command failed
                    }
                    reply[8] = 1; // Ver2: one record (host byte order)
                    break;
                case 0x000B: // SettingDownload: name of the setting file held
                case 0x0032: // SettingDownloadVer2
                    if (s_SettingFile == null)
                    {
                        reply[3] = 1;
                        break;
                    }
                    Log("  setting file [" + s_SettingFile + "]");
                    PutText(reply, 8, 64, s_SettingFile);
                    reply[72] = 1;
                    break;
                case 0x000C: // SettingDownloadFix
                    Log("  download done [" + Text(request, 94, 64) + "]");
                    break;
                case 0x0010: // SetTime: second, minute, hour, day, month, year-1900 (4 bytes each)
                    Func<int, int> field = i => (request[HEADER + i * 4 + 2] << 8) | request[HEADER + i * 4 + 3];
                    Log(string.Format("  set time {0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}",
                        field(5) + 1900, field(4), field(3), field(2), field(1), field(0)));
                    break;
                case 0x0050: // SetPubKey: the key line (600 bytes) is allowed for SFTP login
                    File.WriteAllText(Path.Combine(s_Folder, "authorized_keys"), Text(request, HEADER, 600) + "\n");
                    Log("  public key stored in " + Path.Combine(s_Folder, "authorized_keys"));
                    break;
                case 0x0051: // DelPubKey
                    File.Delete(Path.Combine(s_Folder, "authorized_keys"));
                    Log("  public key removed");
                    break;
            }
            stream.Write(reply, 0, reply.Length);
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
        private static void HandleFileTransfer(TcpClient client)
        {
            using (SslStream ssl = new SslStream(client.GetStream(), false))
            {
                ssl.AuthenticateAsServer(s_Certificate, false, SslProtocols.Tls12, false);
                int op = ssl.ReadByte();
                int kind = BigEndianInt(ReadExactly(ssl, 4));
                string name = Encoding.UTF8.GetString(ReadExactly(ssl, BigEndianInt(ReadExactly(ssl, 2))));
                long length = BitConverter.ToInt64(ReadExactly(ssl, 8).Reverse().ToArray(), 0);
                string path = Path.Combine(s_Folder, Path.GetFileName(name));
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
