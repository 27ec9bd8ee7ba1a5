// IXFileTransfer: file transfer with a PC-software station (IX-SOFT) over TCP + TLS.
//
// Protocol (big-endian integers, UTF-8 text). One request per connection, after the TLS handshake
// (TLS 1.2; the client checks the certificate unless AllowCertificateError is set):
//   file frame = kind   int32  (FileKind value below)
//                nameLen uint16, name (nameLen bytes: the file name on the station)
//                length int64, data (length bytes)
//   Put: client -> 'P' (0x50), file frame with the file;   station -> status byte (0 = OK)
//   Get: client -> 'G' (0x47), file frame with length 0;   station -> status byte (0 = OK),
//        then, when OK, a file frame with the file.
//   FileKind: None 0, SettingFile 1, SoundFile 2, SoundFileList 3, SucheduleFile 4,
//             SifCommunicatingSettingFile 5, SifParameterSettingFile 6, ServerCertificate 7,
//             CACertificate 8, CSRFile 9.
using System;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Authentication;
using System.Text;
using SupportTool.Commons;
using SupportTool.ConfigFiles;

namespace SupportTool.Transmissions
{
    /// <summary>
    /// PCソフト端末とのファイル転送
    /// </summary>
    public class IXFileTransfer
    {
        #region 定義
        /// <summary>ファイル種別</summary>
        public enum FileKind
        {
            None = 0,
            SettingFile = 1,
            SoundFile = 2,
            SoundFileList = 3,
            SucheduleFile = 4,
            SifCommunicatingSettingFile = 5,
            SifParameterSettingFile = 6,
            ServerCertificate = 7,
            CACertificate = 8,
            CSRFile = 9,
        }

        private const byte OP_PUT = 0x50;
        private const byte OP_GET = 0x47;
        private const byte STATUS_OK = 0;
        #endregion

        #region メンバ変数
        /// <summary>
        /// The host both opens the TCP connection and is the name AuthenticateAsClient checks the
        /// station certificate against, so a name mismatch fails the handshake unless
        /// AllowCertificateError is set.
        /// </summary>
        private readonly string m_Host;
        private readonly int m_Port;
        #endregion

        #region プロパティ
        /// <summary>端末の証明書エラーを許可する</summary>
        public bool AllowCertificateError { get; set; }
        #endregion

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="strHost">端末のアドレス</param>
        /// <param name="iPort">ポート番号 (TCP_FILE_TRANSPORT_PORT_NUMBER)</param>
        public IXFileTransfer(string strHost, int iPort)
        {
            // Only the address is stored here; nothing connects until Put or Get, and every call
            // opens and closes its own connection.
            m_Host = strHost;
            m_Port = iPort;
        }

        /// <summary>
        /// ファイルを端末へ送信
        /// </summary>
        /// <param name="strLocalPath">送信するファイル</param>
        /// <param name="kind">ファイル種別</param>
        /// <param name="strRemoteName">端末上のファイル名</param>
        /// <returns>成功時true</returns>
        public bool Put(string strLocalPath, FileKind kind, string strRemoteName)
        {
            // Put takes the kind before the remote name while Get takes it last; both pass through
            // to the same Transfer argument order, so check call sites when swapping between them.
            return Transfer(OP_PUT, strLocalPath, strRemoteName, kind);
        }

        /// <summary>
        /// ファイルを端末から受信
        /// </summary>
        /// <param name="strLocalPath">保存先ファイル</param>
        /// <param name="strRemoteName">端末上のファイル名</param>
        /// <param name="kind">ファイル種別</param>
        /// <returns>成功時true</returns>
        public bool Get(string strLocalPath, string strRemoteName, FileKind kind)
        {
            return Transfer(OP_GET, strLocalPath, strRemoteName, kind);
        }

        /// <summary>
        /// 1回の送受信（接続・TLS・要求・応答）
        /// </summary>
        private bool Transfer(byte op, string strLocalPath, string strRemoteName, FileKind kind)
        {
            try
            {
                // The log line is written before connecting, so a failed attempt still records its
                // target and both file names.
                SSCommon.WriteLog("Communication::IXFileTransfer::" + MethodBase.GetCurrentMethod().Name + "::op=[" + (char)op + "] host=[" + m_Host + ":" + m_Port + "] kind=[" + kind + "] name=[" + strRemoteName + "] local=[" + strLocalPath + "]");
                // The TcpClient constructor connects at once and throws when the station can't be
                // reached; the catch below turns that into false.
                using (TcpClient client = new TcpClient(m_Host, m_Port))
                {
                    // Both timeouts are in milliseconds and apply to the socket reads and writes
                    // under the TLS stream, so a station that stops answering ends in an exception
                    // caught below rather than a hang.
                    client.SendTimeout = MainDataList.SupportData.iGetWaitTcpTransmissionTime;
                    client.ReceiveTimeout = MainDataList.SupportData.iGetWaitTcpTransmissionTime;
                    // Passing false makes disposing the SslStream also close the network stream.
                    // The callback accepts the certificate when there are no policy errors, or
                    // with any errors when AllowCertificateError is true.
                    using (SslStream ssl = new SslStream(client.GetStream(), false,
                        (sender, cert, chain, errors) => AllowCertificateError || errors == SslPolicyErrors.None))
                    {
                        // No client certificate is sent, only TLS 1.2 is offered, and revocation
                        // is not checked; a failed handshake throws and the method returns false.
                        ssl.AuthenticateAsClient(m_Host, null, SslProtocols.Tls12, false);
                        ssl.WriteByte(op);
                        if (op == OP_PUT)
                        {
                            // The frame's length comes from the open file before copying, so the
                            // station is told exactly how many bytes CopyTo then sends.
                            using (FileStream fs = File.OpenRead(strLocalPath))
                            {
                                WriteFrame(ssl, kind, strRemoteName, fs.Length);
                                fs.CopyTo(ssl);
                            }
                        }
                        else
                        {
                            // A Get request carries only the header: length 0 and no data bytes.
                            WriteFrame(ssl, kind, strRemoteName, 0);
                        }
                        // Flush pushes the whole request out before the code blocks waiting for
                        // the status byte.
                        ssl.Flush();

                        // ReadByte gives -1 when the station closes without answering; that
                        // differs from STATUS_OK, so it is logged as a status error and false is
                        // returned.
                        int status = ssl.ReadByte();
                        if (status != STATUS_OK)
                        {
                            SSCommon.WriteLog("Error::IXFileTransfer::" + MethodBase.GetCurrentMethod().Name + "::status=[" + status + "] name=[" + strRemoteName + "]");
                            return false;
                        }

                        if (op == OP_GET)
                        {
                            // 応答のファイルフレーム（種別・名前は要求と同じ）
                            ReadExactly(ssl, 4);
                            // The two-byte name length is read first, then that many name bytes
                            // are consumed and dropped; the data is always saved to strLocalPath
                            // whatever name the station sends.
                            ReadExactly(ssl, BitConverter.ToUInt16(BigEndian(ReadExactly(ssl, 2)), 0));
                            long length = BitConverter.ToInt64(BigEndian(ReadExactly(ssl, 8)), 0);
                            // File.Create truncates any existing file. If the stream ends early,
                            // EndOfStreamException is thrown after the file has been created, so
                            // the bytes received so far remain at strLocalPath while the method
                            // returns false.
                            using (FileStream fs = File.Create(strLocalPath))
                            {
                                byte[] buffer = new byte[81920];
                                while (length > 0)
                                {
                                    // Math.Min caps each read at the buffer size or the bytes
                                    // still due, which keeps the int cast in range; for a length
                                    // of 100000 the reads ask for at most 81920, then 18080.
                                    int read = ssl.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                                    if (read <= 0)
                                    {
                                        throw new EndOfStreamException();
                                    }
                                    fs.Write(buffer, 0, read);
                                    length -= read;
                                }
                            }
                        }
                    }
                }
                // True is reached only after a zero status and, for Get, after every announced
                // byte has been written to disk.
                return true;
            }
            catch (Exception ex)
            {
                // Every failure, whether connect, TLS, timeout, file I/O or an early end of
                // stream, lands here and is logged with the exception; callers only ever see
                // false.
                SSCommon.WriteLog("Exception::IXFileTransfer::" + MethodBase.GetCurrentMethod().Name + "::host=[" + m_Host + "] name=[" + strRemoteName + "]:" + ex);
                return false;
            }
        }

        /// <summary>
        /// ファイルフレームの先頭（種別・名前・長さ）を書く
        /// </summary>
        private static void WriteFrame(Stream stream, FileKind kind, string strName, long length)
        {
            // A null name is sent as an empty one with nameLen 0. For a frame with a five-byte
            // UTF-8 name, the header is 4 + 2 + 5 + 8 = 19 bytes.
            byte[] name = Encoding.UTF8.GetBytes(strName ?? string.Empty);
            // The header is built in memory and handed to the stream in one write, so kind, name
            // and length reach the TLS stream together instead of as four separate writes.
            using (MemoryStream ms = new MemoryStream())
            {
                ms.Write(BigEndian(BitConverter.GetBytes((int)kind)), 0, 4);
                ms.Write(BigEndian(BitConverter.GetBytes((ushort)name.Length)), 0, 2);
                ms.Write(name, 0, name.Length);
                ms.Write(BigEndian(BitConverter.GetBytes(length)), 0, 8);
                ms.WriteTo(stream);
            }
        }

        /// <summary>
        /// 指定バイト数を読む（途中で切断された場合は例外）
        /// </summary>
        private static byte[] ReadExactly(Stream stream, int count)
        {
            // Read may return fewer bytes than asked, so the loop continues until count bytes
            // arrive; a return of 0 means the peer closed and becomes EndOfStreamException. A
            // count of 0 returns an empty array without reading.
            byte[] data = new byte[count];
            int offset = 0;
            while (offset < count)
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

        /// <summary>ホストのバイト順とビッグエンディアンの変換</summary>
        private static byte[] BigEndian(byte[] data)
        {
            // The array is reversed in place and the same array is returned, so callers pass fresh
            // arrays from BitConverter.GetBytes or ReadExactly. On a big-endian host it comes back
            // unchanged.
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(data);
            }
            return data;
        }
        #endregion
    }
}
