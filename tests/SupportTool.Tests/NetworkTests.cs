/*
 * Exercises device messages against local listeners. It checks the byte layout of request headers
 * built by NetworkCommon. It sends a set-time request over TCP to a one-shot responder that
 * answers with a chosen result code. It runs a put and then a get through IXFileTransfer against a
 * TLS server that keeps files in memory. The header offsets below are derived from TransConst
 * sizes and are shared by the checks and the responder. The TCP test temporarily repoints the
 * shared port setting, so it relies on the Program collection keeping these tests from running in
 * parallel.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Threading.Tasks;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>Device messages: the request header, a TCP exchange and the IX-SOFT file transfer, against listeners on 127.0.0.1.</summary>
    [Collection("Program")]
    public class NetworkTests
    {
        /// <summary>
        /// Offsets into the request header: the command fills the first MESSAGESIZE_COMMAND bytes,
        /// then come two 44-byte text fields (user, then password), three more bytes, and the size
        /// field at SIZE; HEADER is where the body starts.
        /// </summary>
        private const int ID = TransConst.MESSAGESIZE_COMMAND;
        private const int PASS = ID + TransConst.MESSAGESIZE_SIZE_44;
        private const int SIZE = PASS + TransConst.MESSAGESIZE_SIZE_44 + TransConst.MESSAGESIZE_SIZE_3;
        private const int HEADER = SIZE + TransConst.MESSAGESIZE_BODY_MSGSIZE;

        private readonly ProgramFixture m_Fx;
        public NetworkTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Gives uppercase digits without separators, e.g. bytes 0x01 and 0xAB become "01AB", the
        /// form the TransConst command strings are compared in.
        /// </summary>
        private static string Hex(byte[] b, int offset, int count) => BitConverter.ToString(b, offset, count).Replace("-", "");
        /// <summary>
        /// Reads a whole 44-byte field and drops the NUL padding that follows the text.
        /// </summary>
        private static string Text(byte[] b, int offset) => Encoding.UTF8.GetString(b, offset, TransConst.MESSAGESIZE_SIZE_44).TrimEnd('\0');
        private static string B64(string s) => Convert.ToBase64String(Encoding.UTF8.GetBytes(s));

        [Fact]
        public void RequestHeaderCarriesCommandCredentialsAndSize()
        {
            // Credentials travel Base64-encoded, each padded out to its 44-byte field.
            byte[] ftp = new NetworkCommon().CreateFtpGetMsg("0001", "user1", "pass1");
            Assert.Equal(HEADER, ftp.Length);
            Assert.Equal(TransConst.COMMAND_MSGTYPE_FTP_GET, Hex(ftp, 0, ID));
            Assert.Equal(B64("user1"), Text(ftp, ID));
            Assert.Equal(B64("pass1"), Text(ftp, PASS));
            // Only the single byte at SIZE is compared with the length, so this check, like the
            // responder below, holds only for messages shorter than 256 bytes.
            Assert.Equal(ftp.Length, ftp[SIZE]);

            // Without credentials a new station is addressed with the factory account it still has.
            var t = new DateTime(2024, 3, 1, 12, 34, 56);
            byte[] time = new NetworkCommon().CreateSetTimeMsg("0001", t);
            Assert.Equal(TransConst.COMMAND_MSGTYPE_SET_TIME, Hex(time, 0, ID));
            Assert.Equal(B64("admin"), Text(time, ID));
            Assert.Equal(time.Length, time[SIZE]);
            // The body is read as 4-byte words, keeping the last two bytes of each as a big-endian
            // number; for the test time this yields seconds 56, minutes 34, hour 12, day 1 and
            // month 3, then 124 (the year less 1900), then three more fields.
            int[] fields = Enumerable.Range(0, (time.Length - HEADER) / 4)
                .Select(i => (time[HEADER + i * 4 + 2] << 8) | time[HEADER + i * 4 + 3]).ToArray();
            Assert.Equal(new[] { 56, 34, 12, 1, 3, 124, 5, 60, 0 }, fields);
        }

        /// <summary>Answers one request with the request's command + 0x0100 and the given result code.</summary>
        private static Task<byte[]> Station(TcpListener listener, int result)
        {
            // Runs on a pool thread so the caller can send while this blocks in AcceptTcpClient.
            return Task.Run(() =>
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var s = client.GetStream();
                    var buf = new byte[4096];
                    int n = 0;
                    while (n < HEADER || n < buf[SIZE]) n += s.Read(buf, n, buf.Length - n);
                    var reply = new byte[256];
                    // Setting the low bit of the first byte adds 0x0100 to a command whose first
                    // byte is even, e.g. 0x0210 is answered as 0x0310; bytes 2 and 3 carry the
                    // result code big-endian, and the rest of the 256-byte reply stays zero.
                    reply[0] = (byte)(buf[0] | 0x01);
                    reply[1] = buf[1];
                    reply[2] = (byte)(result >> 8); reply[3] = (byte)result;
                    s.Write(reply, 0, reply.Length);
                    // Returns exactly the bytes received, so the caller can inspect what the
                    // sender put on the wire.
                    return buf.Take(n).ToArray();
                }
            });
        }

        private static bool SendSetTime(int result, out byte[] received, out string[] answer)
        {
            // Port 0 lets the system pick a free port, which is read back from LocalEndpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // The shared port setting is saved here and restored in finally, so later tests get
            // the configured port back even when the send throws.
            int port = MainDataList.SupportData.iTCPPortNumber;
            try
            {
                MainDataList.SupportData.iTCPPortNumber = ((IPEndPoint)listener.LocalEndpoint).Port;
                // The responder is started before sending, so an accept is already waiting when
                // the sender connects.
                var station = Station(listener, result);
                var net = new NetworkCommon();
                answer = null;
                bool ok = net.IsSendRecieveTcpMsgRetry("127.0.0.1", net.CreateSetTimeMsg("0001", new DateTime(2024, 3, 1)),
                    TransConst.MessageType.SetTime, "0110", ref answer, "IPv4");
                // received is null when the responder has not finished within five seconds.
                received = station.Wait(5000) ? station.Result : null;
                return ok;
            }
            finally
            {
                MainDataList.SupportData.iTCPPortNumber = port;
                listener.Stop();
            }
        }

        [Fact]
        public void SetTimeIsSentOverTcpAndTheStationsRefusalIsReported()
        {
            // With result code 0 the call succeeds and answer[0] holds the reply's command.
            Assert.True(SendSetTime(0x0000, out byte[] received, out string[] answer));
            Assert.Equal(TransConst.COMMAND_MSGTYPE_SET_TIME, Hex(received, 0, ID));
            Assert.Equal(received[SIZE], received.Length);
            Assert.Equal("0110", answer[0]);

            // With result code 2 the call fails, and answer[0] reports ExecResultIDPW.
            Assert.False(SendSetTime(0x0002, out received, out answer));
            Assert.Equal(TransConst.ExecResultIDPW, answer[0]);
        }

        [Fact]
        public async Task FileTransferPutsAndGetsAFileOverTls()
        {
            // The server certificate comes from the test data with its password; the client below
            // is set to AllowCertificateError.
            var cert = new X509Certificate2(Path.Combine(m_Fx.AppPath, "Data", "station.pfx"), "test");
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var stored = new System.Collections.Generic.Dictionary<string, byte[]>();
            // Serves exactly two connections, the put and then the get, and keeps uploaded bytes
            // in stored under "kind/name".
            var server = Task.Run(() =>
            {
                for (int i = 0; i < 2; i++)
                {
                    using (var client = listener.AcceptTcpClient())
                    using (var ssl = new SslStream(client.GetStream()))
                    {
                        // Allows TLS 1.2 only and asks for no client certificate.
                        ssl.AuthenticateAsServer(cert, false, SslProtocols.Tls12, false);
                        // Request frame: one operation byte ('P' stores, anything else fetches), a
                        // 4-byte kind, a 2-byte name length and the UTF-8 name, then an 8-byte
                        // length, all big-endian; for a put, the file bytes follow.
                        int op = ssl.ReadByte();
                        var r = new BinaryReader(ssl);
                        int kind = (int)Num(r.ReadBytes(4));
                        string name = Encoding.UTF8.GetString(r.ReadBytes((int)Num(r.ReadBytes(2))));
                        long length = Num(r.ReadBytes(8));
                        string key = kind + "/" + name;
                        if (op == 'P')
                        {
                            stored[key] = r.ReadBytes((int)length);
                            ssl.WriteByte(0);
                        }
                        else
                        {
                            // A get is answered with a zero status byte, then a frame of kind,
                            // empty name and length, then the data; a key that was never put makes
                            // the lookup throw and ends the server task.
                            ssl.WriteByte(0);
                            var data = stored[key];
                            var frame = new MemoryStream();
                            frame.Write(Big(BitConverter.GetBytes(kind)), 0, 4);
                            frame.Write(Big(BitConverter.GetBytes((ushort)0)), 0, 2);
                            frame.Write(Big(BitConverter.GetBytes((long)data.Length)), 0, 8);
                            frame.Write(data, 0, data.Length);
                            // The reply is assembled in memory and written to the TLS stream in
                            // one call.
                            frame.WriteTo(ssl);
                        }
                        ssl.Flush();
                    }
                }
            });
            try
            {
                string dir = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "ixft-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(dir);
                string src = Path.Combine(dir, "config-0001.txt"), dst = Path.Combine(dir, "back.txt");
                File.WriteAllText(src, "BI_NODE_NO=\"0001\"\r\nBI_DEVICE_NAME=\"Lobby\"\r\n");
                var ft = new IXFileTransfer("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port) { AllowCertificateError = true };
                Assert.True(ft.Put(src, IXFileTransfer.FileKind.SettingFile, "config-0001.txt"));
                // Get must use the same kind and file name as Put, because the server looks files
                // up by "kind/name".
                Assert.True(ft.Get(dst, "config-0001.txt", IXFileTransfer.FileKind.SettingFile));
                Assert.Equal(File.ReadAllBytes(src), File.ReadAllBytes(dst));
                // Both connections must be served within five seconds; otherwise WhenAny returns
                // the delay task and the assertion fails.
                Assert.Same(server, await Task.WhenAny(server, Task.Delay(5000)));
            }
            finally { listener.Stop(); }
        }

        /// <summary>
        /// Reverses the array in place on little-endian hosts, so BitConverter output becomes
        /// big-endian; the array passed in is modified.
        /// </summary>
        private static byte[] Big(byte[] b) { if (BitConverter.IsLittleEndian) Array.Reverse(b); return b; }
        /// <summary>
        /// Folds the bytes into a big-endian unsigned number, e.g. {0x01, 0x02} gives 258.
        /// </summary>
        private static long Num(byte[] b) => b.Aggregate(0L, (n, x) => (n << 8) | x);
    }
}
