/*
 * Builds binary requests for networked terminals, exchanges them over TCP, finds terminals by UDP
 * broadcast or IPv6 multicast, and parses binary replies into string arrays. Apart from the search
 * and network-setting builders, each Create*Msg method starts from CreateRequestHeader and appends
 * fixed-size fields through ByteChange helpers that share the scratch buffer m_ByteJoinMessage.
 * IsSendRecieveTcpMsgRetry wraps IsSendRecieveTcpMsg, which sends one message and parses the reply
 * with ConversionReceiveMsg. The SIF, certificate and SSH-key workflows chain FTP transfers with
 * these requests. Discovery shares static state: IsSendUDPBroadcastSearch creates m_UDPClient,
 * then ReceiveUDPBroadcastSearch starts the thread that records each new terminal.
 */
using System;
using System.Security.Cryptography;
using System.Text;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Linq;

using SupportTool.Commons;
using SupportTool.ConfigFiles;

using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace SupportTool.Transmissions
{
	/// <summary>
	/// ネットワーク送受信共通処理
	/// </summary>
	public class NetworkCommon
	{
		private byte[] m_ByteMainMessage = new byte[0];
		/// <summary>
		/// Scratch buffer that every ByteChange helper replaces with the field it just built, just
		/// before appending that field to the message. The JoinMessage property exposes the same
		/// array, so messages on one instance must be built one at a time.
		/// </summary>
		private byte[] m_ByteJoinMessage = new byte[128];

		/// <summary>UDPクライアント</summary>
		public static UdpClient m_UDPClient = null;
		/// <summary>UDP受信用スレッド</summary>
		public static Thread m_ReceiveThread = null;
		/// <summary>UDP受信タイムアウト</summary>
		public static bool m_TimeOut = false;
		/// <summary>
		/// Process-wide passphrase for the generated private keys. CreateSetSshPubKeyMsg fills it
		/// only while it is empty, and RegisterPublicKey reopens the new key with it, so both must
		/// see the same value.
		/// </summary>
		private static string m_PrivateKeyPassphrase = "";
		/// <summary>Lock under which the first worker sets the passphrase, so all workers use that one.</summary>
		private static readonly object m_lockPrivateKeyPassphrase = new object();

		/// <summary>結合用バイト配列</summary>
		public byte[] JoinMessage
		{
			// Returns the live scratch array rather than a copy, so callers see whatever the most
			// recent ByteChange helper left in it.
			get { return this.m_ByteJoinMessage; }
			set { this.m_ByteJoinMessage = value; }
		}
		/// <summary>秘密鍵のパスフレーズ</summary>
		public static string PrivateKeyPassphrase
		{
			get { return m_PrivateKeyPassphrase; }
			set { m_PrivateKeyPassphrase = value; }
		}
    /// <summary>
    /// Outcome of RegisterPublicKey. Successful means the terminal answered the registration with
    /// the expected response. UsePrivateKeyFile and NoPrivateKeyFile come from the fallback to the
    /// application's own key file, and Failure covers every other reply. DeleteRsaKeyPair sends a
    /// delete request only for Successful.
    /// </summary>
    public enum EPublicKeyRegistrationStatus 
    {
      Successful = 0,
      UsePrivateKeyFile = 1,
      Failure = 2,
      NoPrivateKeyFile = 3,
    }
    /// <summary>UDP受信用スレッド</summary>
    private void UdpReceiveThread()
		{
			// Runs on m_ReceiveThread. Each Receive blocks for one datagram, for at most the
			// timeout set in ReceiveUDPBroadcastSearch, and the datagram length picks the reply
			// layout. Each parsed terminal is stored under a key equal to the current entry count,
			// so keys run 0, 1, 2 and so on. A receive timeout or other socket error throws, which
			// ends the loop through the catch block below.
			try
			{
				do
				{
					byte[] bytRes = null;
					IPEndPoint remoteEP = null;

					remoteEP = null;
					bytRes = m_UDPClient.Receive(ref remoteEP);

					if (bytRes == null)
					{
						//'13.09.19 9999でbreakにて処理を抜けてしまうのを加えた
						SSCommon.g_TerminalCount = 9999;
						SSCommon.WriteLog("Commu::NetworkCommon::" + System.Reflection.MethodBase.GetCurrentMethod().Name + "::" + "bytRes is Null!");
						break;
					}

					// Scratch array passed to ConversionReceiveMsg as ExecResult. For UDP only
					// element 0, the command, is written, and nothing here reads it back.
					string[] bData = new string[3];

					//'IX-EA/ER用の処理
					if (bytRes.Length == 228)
					{
						// A 228-byte datagram matches the TermSearch layout, whose last field ends
						// at offset 227. The parsed array holds the command at [0] and the
						// colon-separated MAC at [1].
						string[] exResult = ConversionReceiveMsg(bytRes, TransConst.MessageType.TermSearch, "UDP", ref bData);

						//'コマンド番号＝(0101)
						if (exResult[0].Equals("0101"))
						{
							//'端末番号登録済みであれば弾く
							bool blnDuplicate = false;
		                    // Duplicate check by MAC. Each stored entry is a string[] whose
		                    // element 1 is the formatted MAC, so a repeated reply from the same
		                    // terminal neither adds a row nor raises g_TerminalCount.
		                    foreach (int intCnt in MainDataList.TerminalSearchRecieve.Keys)
		                    {
		                    	if (((string[])MainDataList.TerminalSearchRecieve[intCnt])[1].Equals(exResult[1]))
								{
									blnDuplicate = true;
									break;
								}
							}

							if (blnDuplicate == false)
							{
								SSCommon.g_TerminalCount = SSCommon.g_TerminalCount + 1;
								object[] MainData = new object[] { exResult };
								// The key is the number of entries before the add. It stays unique
								// only as long as entries are never removed from the dictionary
								// during a search.
								MainDataList.TerminalSearchRecieve.Add(MainDataList.TerminalSearchRecieve.Keys.Count, MainData[0]);
							}
						}

					}
					else if (bytRes.Length == 255) //IX-DA/IX-DV/IX-DM用の処理
					{
						// A 255-byte datagram uses the TermSearch_NewIX layout, which widens the
						// version field to 33 bytes and ends the management number at offset 254.
						// exResult[5] is the device title from bytes 29-53 when the address kind
						// is 0-4. Replies whose title SSCommon.GetKeyNo maps to an empty key are
						// ignored.
						string[] exResult = ConversionReceiveMsg(bytRes, TransConst.MessageType.TermSearch_NewIX, "UDP", ref bData);

						//独自端末の処理を追加
						if (!string.IsNullOrEmpty(SSCommon.GetKeyNo(exResult[5])))
						{
							//'コマンド番号＝(0101)
							if (exResult[0].Equals("0101"))
							{
								//'端末番号登録済みであれば弾く
								bool blnDuplicate = false;
		                        // Same MAC-based duplicate check as in the 228-byte branch.
		                        foreach (int intCnt in MainDataList.TerminalSearchRecieve.Keys)
		                        {
									if (((string[])MainDataList.TerminalSearchRecieve[intCnt])[1].Equals(exResult[1]))
									{
										blnDuplicate = true;
										break;
									}
		                        }

								if (blnDuplicate == false)
								{
									object[] MainData = new object[] { exResult };
									SSCommon.g_TerminalCount = SSCommon.g_TerminalCount + 1;
		                             MainDataList.TerminalSearchRecieve.Add(MainDataList.TerminalSearchRecieve.Keys.Count, MainData[0]);
								}
							}
						}
					}
					else if (bytRes.Length == 8) //'IX-BA/MVのネットワーク設定の時用の処理
					{

						// An 8-byte datagram is the NetworkSet acknowledgement: two command bytes
						// followed by six MAC bytes. This branch has no duplicate check, so every
						// acknowledgement adds an entry and raises the count.
						string[] exResult = ConversionReceiveMsg(bytRes, TransConst.MessageType.NetworkSet, "UDP", ref bData);

						//'コマンド番号＝(0102)
						if (exResult[0].Equals("0102"))
						{
							SSCommon.g_TerminalCount = SSCommon.g_TerminalCount + 1;
							object[] MainData = new object[] { exResult };
							MainDataList.TerminalSearchRecieve.Add(MainDataList.TerminalSearchRecieve.Keys.Count, MainData[0]);
						}

					}
					else if (bytRes.Length == 45) //'IX-SS-2G/IX-RSのネットワーク設定の時用の処理
					{
						// A 45-byte datagram is the NetworkSetVer2 reply. With IPv6 its 16-byte
						// gateway occupies bytes 29-44, which accounts for the 45-byte length.
						// Entries are added without a duplicate check.
						string[] exResult = ConversionReceiveMsg(bytRes, TransConst.MessageType.NetworkSetVer2, "UDP", ref bData);

						//'コマンド番号＝(0116)
						if (exResult[0].Equals("0116"))
						{
							SSCommon.g_TerminalCount = SSCommon.g_TerminalCount + 1;
							object[] MainData = new object[] { exResult };
							MainDataList.TerminalSearchRecieve.Add(MainDataList.TerminalSearchRecieve.Keys.Count, MainData[0]);
						}
					}

				} while (SSCommon.g_TerminalCount < 9999);
			}
			catch (Exception exp)
			{
				// A receive timeout raises a SocketException, so this block is the usual end of a
				// search as well as the error path. m_TimeOut is raised, and the shared client and
				// thread are released through CloseUDPBroadcastSearch.
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				m_TimeOut = true;
				//例外
				CloseUDPBroadcastSearch();
			}
		}
		/// <summary>
		/// UDPクライアントサーバ用クローズメソッド
		/// </summary>
		public void CloseUDPBroadcastSearch()
		{
			// Tears down the static discovery state. It leaves the IPv6 multicast group when the
			// socket is IPv6, closes and clears m_UDPClient, then aborts and clears the receive
			// thread in the finally block. The thread is therefore stopped even when closing the
			// socket throws.
			try
			{
				if (m_UDPClient != null)
				{
					//マルチキャストドロップ
					if (m_UDPClient.Client.AddressFamily == AddressFamily.InterNetworkV6)
					{
						// The group left here must be the one joined in IsSendUDPBroadcastSearch;
						// both read MainDataList.SupportData.IPv6MulticastAddress.
						m_UDPClient.DropMulticastGroup(IPAddress.Parse(MainDataList.SupportData.IPv6MulticastAddress));
					}

					//UDPクライアントサーバクローズ
					m_UDPClient.Close();
					m_UDPClient = null;
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}
			finally
			{
				//UDPクライアントサーバ用スレッド終了
				if (m_ReceiveThread != null)
				{
					m_ReceiveThread.Abort();
					m_ReceiveThread = null;
				}
			}
		}
		/// <summary>
		/// UDP受信初期化処理
		/// </summary>
		/// <param name="intPort">UDP受信ポート</param>
		/// <param name="iniReciveTimeout">受信タイムアウト値</param>
		public void ReceiveUDPBroadcastSearch(int intPort, int iniReciveTimeout)
		{
			// Must run after IsSendUDPBroadcastSearch has created m_UDPClient. If it has not, the
			// first line throws NullReferenceException, which is logged, and no thread starts. The
			// timeout is Socket.ReceiveTimeout in milliseconds: each Receive in the thread waits
			// at most that long, so the search ends once that much time passes without a datagram.
			try
			{
				//'タイムアウト時間を設定
				m_UDPClient.Client.ReceiveTimeout = iniReciveTimeout;

				// A larger socket receive buffer lets replies queue while the thread is still
				// parsing earlier ones.
				m_UDPClient.Client.ReceiveBufferSize = 2937600;
				//'UDP受信イベントを失敗に設定
				m_TimeOut = false;

				//'受信スレッド処理を生成
				m_ReceiveThread = new Thread(new ThreadStart(UdpReceiveThread));
				//'スレッドを開始
				m_ReceiveThread.Start();
			}
			catch (NullReferenceException exp)
			{
				SSCommon.WriteLog("NullReferenceException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

		}
		/// <summary>
		/// UDP送信処理
		/// </summary>
		/// <param name="sendMsg">送信データ</param>
		/// <returns>True:送信成功
		/// False:送信失敗</returns>
		/// <remarks></remarks>
		public bool IsSendUDPBroadcastSearch(byte[] sendMsg, string strTrans)
		{
			// Creates the static m_UDPClient and sends sendMsg once, on iUDPPortNumber. IPv4 sends
			// to the configured broadcast address; IPv6 joins the configured multicast group and
			// sends to it. A non-empty strTrans overrides the system-wide transmission setting.
			// Returns true only after Send returns; any failure closes the client and the thread
			// through CloseUDPBroadcastSearch in the finally block.
			bool bResult = false;
			try
			{
				string stTemp = string.Empty;

				if (string.IsNullOrEmpty(strTrans))
				{
					stTemp = MainDataList.SystemData.Transmission;
				}
				else
				{
					stTemp = strTrans;
				}

				// スキャンするネットワークカードを決定
				NetworkInterface nic = NetworkInterfaceUtil.EthernetNicGet(MainDataList.SupportData.BroadcastNicName);

				if (stTemp.Equals("IPv4"))
				{
					// With a NIC that has no IPv4 unicast address, First throws
					// InvalidOperationException; the catch logs it and the finally block closes
					// everything.
					if (nic == null)
					{
						m_UDPClient = new UdpClient(MainDataList.SupportData.iUDPPortNumber, AddressFamily.InterNetwork);
					}
					else
					{
						// ネットワークインターフェイスのIPアドレス
						IPAddress localIp = nic.GetIPProperties().UnicastAddresses.First(x => x.Address.AddressFamily == AddressFamily.InterNetwork).Address;

						//'UDPブロードキャスト受信設定
						m_UDPClient = new UdpClient(AddressFamily.InterNetwork);
						// Sending to a broadcast address needs EnableBroadcast on this socket.
						// ReuseAddress lets the bind succeed while another socket holds the same
						// port.
						m_UDPClient.EnableBroadcast = true;

						//アドレス再利用の設定
						m_UDPClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

						//'バインドアドレス設定
						m_UDPClient.Client.Bind(new IPEndPoint(localIp, MainDataList.SupportData.iUDPPortNumber));
					}
				}

				if (m_UDPClient != null)
				{
					//UDPブロードキャストを送信
					m_UDPClient.Send(sendMsg, sendMsg.Length, new IPEndPoint(IPAddress.Parse(MainDataList.SupportData.UDPBroadcastAddress), MainDataList.SupportData.iUDPPortNumber));
					// Reaching this line means Send returned without throwing. The client stays
					// open so that ReceiveUDPBroadcastSearch can listen on the same socket for
					// replies.
					bResult = true;
				}
				else if (stTemp.Equals("IPv6")) //IPv6でマルチキャスト
				{
					//マルチキャストアドレス
					IPAddress multicastAddress = IPAddress.Parse(MainDataList.SupportData.IPv6MulticastAddress);

					// Without a NIC, the socket binds the port on all IPv6 interfaces and joins
					// the group on the system's default interface. With a NIC, it binds to the
					// NIC's first link-local address and joins the group on that NIC's interface
					// index. First throws if the NIC has no link-local address, and that ends in
					// the catch with the client closed.
					if (nic == null)
					{
						//UDPブロードキャスト受信設定
						m_UDPClient = new UdpClient(MainDataList.SupportData.iUDPPortNumber, AddressFamily.InterNetworkV6);

						//マルチキャスト参加
						m_UDPClient.JoinMulticastGroup(multicastAddress);
					}
					else
					{
						// ネットワークインターフェイスのIPアドレス
						IPAddress localIp = nic.GetIPProperties().UnicastAddresses.First(x => x.Address.IsIPv6LinkLocal).Address;

						//'UDPブロードキャスト受信設定
						m_UDPClient = new UdpClient(AddressFamily.InterNetworkV6);

						//アドレス再利用の設定
						m_UDPClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

						//'バインドアドレス設定
						m_UDPClient.Client.Bind(new IPEndPoint(localIp, MainDataList.SupportData.iUDPPortNumber));

                        // マルチキャスト参加(通信端末と同じインターフェースから送信されるように設定)
                        m_UDPClient.Client.SetSocketOption(SocketOptionLevel.IPv6, SocketOptionName.AddMembership, new IPv6MulticastOption(multicastAddress, nic.GetIPProperties().GetIPv6Properties().Index));
					}

					//ループバックを無効化
					m_UDPClient.MulticastLoopback = false;

                    //通信が実行されなくなる事象の対策として、ネットワークが安定するまで待機
                    System.Threading.Thread.Sleep(100);

					if (m_UDPClient != null)
					{
						//マルチキャスト送信
						m_UDPClient.Send(sendMsg, sendMsg.Length, new IPEndPoint(multicastAddress, MainDataList.SupportData.iUDPPortNumber));
						bResult = true;
					}
				}
			}
			catch (Exception exp)
			{
				// Every failure ends here and leaves bResult false, including
				// InvalidOperationException from First, FormatException from parsing a configured
				// address, and socket errors from Bind or Send.
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}
			finally
			{
				//送信失敗の場合、UDPを閉じる
				if (!bResult)
				{
					CloseUDPBroadcastSearch();
				}
			}

			return bResult;
		}
        /// <summary>
        /// TCP送受信処理
        /// </summary>
        /// <param name="strIpaddress">IPアドレス</param>
        /// <param name="bytSend">送信データ</param>
        /// <param name="messageType">Messageタイプ</param>
        /// <param name="strMessage">受信データ</param>
        /// <param name="strTrans">通信種別</param>
        /// <param name="iRetryCnt">リトライ回数</param>
        /// <returns>True:送受信成功
        /// False:送受信失敗</returns>
        public bool IsSendRecieveTcpMsg(string strIpaddress, byte[] bytSend, TransConst.MessageType messageType, ref string[] strMessage , string strTrans , int iRetryCnt)
		{
			// Performs one connect-send-receive exchange on a new TcpClient and parses the reply
			// into strMessage. The stream and client are closed in the finally block. Returns
			// false without connecting for an empty message, a pending cancel or an empty address.
			// A SocketException other than ConnectionRefused is rethrown to the caller; a refused
			// connection and all other exceptions end in false. iRetryCnt only labels the log
			// lines.
			bool blnResult = false;

			TcpClient client = null;
			NetworkStream stream = null;
			// Receives the command, the result code and the 4-byte value from
			// ConversionReceiveMsg. Only the final log line reads it.
			string[] exResult = new string[3];

			try
			{
				// A null strMessage is replaced with three empty strings, so an early return never
				// hands null back to the caller.
				if (strMessage == null)
				{
					strMessage = new string[3];
					strMessage[0] = string.Empty;
					strMessage[1] = string.Empty;
					strMessage[2] = string.Empty;
				}

				// An empty message is logged and not sent. This includes what the header-only
				// builders return for an unknown terminal.
				if (bytSend.Length == 0)
				{
					SSCommon.WriteLog("Error::"+ GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
						"strIpaddress=[" + strIpaddress + "]" +
						":bytSend.Length=[" + bytSend.Length + "]");
					return blnResult;
				}

				//強制終了フラグが入っていたら、そのまま抜ける。
				if (SSCommon.g_isProcessCancel)
				{
					return blnResult;
				}

				if (string.IsNullOrEmpty(strIpaddress))
				{
					return blnResult;
				}
				string stTemp = string.Empty;

				if (string.IsNullOrEmpty(strTrans))
				{
					stTemp = MainDataList.SystemData.Transmission;
				}
				else
				{
					stTemp = strTrans;
				}

				// 通信用オブジェクト生成
				if (stTemp.Equals("IPv6"))
				{
					// Connecting to an IPv6 address needs a socket of the IPv6 family, so the
					// address family follows stTemp.
					client = new TcpClient(AddressFamily.InterNetworkV6);
				}
				else
				{
					client = new TcpClient();
				}

				//'切断を異常として検知する設定
				client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);

				//'keepaliveの設定
				byte[] keepAliveValues = new byte[12];
				// The 12 bytes are the three 4-byte integers that the KeepAliveValues control code
				// reads: an on/off flag (1 here), the idle time before the first probe, and the
				// interval between probes. Both times are taken from SupportData in the
				// milliseconds the control code expects.
				BitConverter.GetBytes((int)1).CopyTo(keepAliveValues, 0);
				BitConverter.GetBytes((int)MainDataList.SupportData.iSocketKeepAliveTime).CopyTo(keepAliveValues, 4);
				BitConverter.GetBytes((int)MainDataList.SupportData.iSocketKeepAliveInterval).CopyTo(keepAliveValues, 8);

				//'keepaliveを有効化
				client.Client.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);

				//'タイムアウトの初期化
				int iWaitReceiverTime = MainDataList.SupportData.iGetWaitTcpTransmissionTime;

				// The send timeout is the common wait for every type; only the receive timeout
				// varies. Initialization, warning confirmation, sound-list download and Ver2
				// setting upload each get their own wait. When a read times out,
				// NetworkStream.Read throws an IOException, not a SocketException, so it ends in
				// the generic catch with false.
				if (messageType.Equals(TransConst.MessageType.Initialize))
				{
					client.SendTimeout = iWaitReceiverTime;
					client.ReceiveTimeout = MainDataList.SupportData.iGetWaitInitializationTime;

					//'COMPLETEコマンドが送信されてこないことがあるためOnlyHeaderとして処理
					messageType = TransConst.MessageType.OnlyHeader;
				}
				else if (messageType.Equals(TransConst.MessageType.WarningConfirm))
				{
					client.SendTimeout = iWaitReceiverTime;
					client.ReceiveTimeout = MainDataList.SupportData.iGetWaitWarningConfirmTime;
				}
				else if (messageType.Equals(TransConst.MessageType.SoundFileListDownload))
				{
					client.SendTimeout = iWaitReceiverTime;
					client.ReceiveTimeout = MainDataList.SupportData.iGetWaitTcpSoundfileDlTime;
				}
				else if (messageType.Equals(TransConst.MessageType.SettingUpdateVer2))
				{
					client.SendTimeout = iWaitReceiverTime;
					client.ReceiveTimeout = MainDataList.SupportData.iGetWaitTcpSettingUlTimeVer2;
				}
				else
				{
					client.SendTimeout = iWaitReceiverTime;
					client.ReceiveTimeout = iWaitReceiverTime;
				}

				// Failure-terminal requests are parsed as FTP replies (FtpGet or FtpGetVer3) and
				// connect asynchronously with their own wait, iFailuerTerminalResendTime. All
				// other types connect synchronously, so Connect blocks until the operating
				// system's connect attempt succeeds or fails.
				IPAddress ipAdd = null;
				//'Socket切断とSocket固まり対策
				if (messageType.Equals(TransConst.MessageType.FailureTerminalChange) || messageType.Equals(TransConst.MessageType.FailureTerminalChangeVer2))
				{
					if (messageType.Equals(TransConst.MessageType.FailureTerminalChangeVer2))
					{
						messageType = TransConst.MessageType.FtpGetVer3;
					}
					else
					{
						messageType = TransConst.MessageType.FtpGet;
					}

					//'INIT再起動でのみ、切断と固まりで再送を行う
					IAsyncResult iaResult = null;
					// A string that is not an IP address is passed as a host name, so BeginConnect
					// resolves it through DNS.
					if (!IPAddress.TryParse(strIpaddress, out ipAdd))
					{
						//'#3at★ httpsで、名前送信された時の対応
                        iaResult = client.BeginConnect(strIpaddress, MainDataList.SupportData.iTCPPortNumber, null, null);
					}
					else
					{
						iaResult = client.BeginConnect(ipAdd, MainDataList.SupportData.iTCPPortNumber, null, null);
					}

                    // WaitOne returns false if the connect has not completed within the wait. The
                    // thrown ApplicationException is not a SocketException, so it ends in the
                    // generic catch and the method returns false.
                    if (!iaResult.AsyncWaitHandle.WaitOne(MainDataList.SupportData.iFailuerTerminalResendTime, true))
					{
						SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
							"iaResult.AsyncWaitHandle.WaitOne iFailuerTerminalResendTime=[" + MainDataList.SupportData.iFailuerTerminalResendTime + "] " +
							"strIpaddress:ipAdd=[" + strIpaddress + ":" + ipAdd + "]");
						//'#3at★ httpsで、名前送信された時の対応 エラーHandlingしている箇所と共通にする
                        throw new System.ApplicationException();
                    }
				}
				else //'ブラウザでは通信
				{
					//'#3at★ httpsで、名前送信された時の対応
					if (!IPAddress.TryParse(strIpaddress, out ipAdd))
					{
                        // Host names are resolved through DNS inside Connect; literal addresses
                        // are connected directly through an IPEndPoint.
                        client.Connect(strIpaddress, MainDataList.SupportData.iTCPPortNumber);
					}
					else
					{
                        client.Connect(new IPEndPoint(IPAddress.Parse(strIpaddress), MainDataList.SupportData.iTCPPortNumber));
					}
				}

				// ストリーム取得
				stream = client.GetStream();

				// SendMsgDebug logs the command and the encoded ID but masks the password bytes.
				SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
					"Send  String::IP:Port:RetryCnt=[" + strIpaddress + ":" + MainDataList.SupportData.iTCPPortNumber + ":" + iRetryCnt + "] " + SendMsgDebug(bytSend));

				stream.Write(bytSend, 0, bytSend.Length);
				//''送信バッファフラッシュ
				stream.Flush();

				//受信データバッファ生成
				byte[] bytBuf = new byte[20000];
				// The reads fill at most this buffer. The parser always receives the whole
				// 20000-byte array, so the bytes after the received reply are zero.
				int iReadSize = stream.Read(bytBuf, 0, bytBuf.Length);
				// The first Read waits up to the receive timeout. Further reads run only while
				// data is already buffered and space remains, so the rest of a split reply is
				// gathered only if it has arrived by then. A first read of 0 bytes, meaning the
				// peer closed, skips the loop.
				while (iReadSize > 0 && iReadSize < bytBuf.Length && stream.DataAvailable)
				{
					int iNextSize = stream.Read(bytBuf, iReadSize, bytBuf.Length - iReadSize);
					if (iNextSize == 0)
					{
						break;
					}
					iReadSize += iNextSize;
				}

				//		'#3at 送信時に切られてた時に対応
				if (bytBuf.Length != 0)
				{
					// For result codes 0001 and 0002, ConversionReceiveMsg returns a two-element
					// array holding the code. IsSendRecieveTcpMsgRetry compares element 0 to tell
					// such an array from the expected response command.
					strMessage = ConversionReceiveMsg(bytBuf, messageType, "TCP", ref exResult);

					if (strMessage.Length == 0)
					{
						blnResult = false;
						return blnResult;
					}

					blnResult = true;
				}

				//'切断を異常として検知する設定を解除
				if (client != null)
				{
					//'keepaliveの設定
					keepAliveValues = new byte[12];
					// Writes the same 12-byte block with the flag set to 0, turning keepalive off,
					// and then clears the socket option.
					BitConverter.GetBytes((int)0).CopyTo(keepAliveValues, 0);
					BitConverter.GetBytes((int)MainDataList.SupportData.iSocketKeepAliveTime).CopyTo(keepAliveValues, 4);
					BitConverter.GetBytes((int)MainDataList.SupportData.iSocketKeepAliveInterval).CopyTo(keepAliveValues, 8);

					//'keepaliveを無効化
					client.Client.IOControl(IOControlCode.KeepAliveValues, keepAliveValues, null);

					//'切断を異常として検知する設定を解除
					client.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, false);

				}
			}
			catch (SocketException exp)
			{
                // The ping only records whether the host is reachable in the log. Its own failure
                // is caught below, so logging never replaces the original SocketException.
                try
                {
                    //'ネットワーク切れたかの判定
                    System.Net.NetworkInformation.Ping iPing = new System.Net.NetworkInformation.Ping();
                    System.Net.NetworkInformation.PingReply iPingReply = iPing.Send(strIpaddress);
                    if (client == null)
                    {
                        SSCommon.WriteLog("SocketException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                            "strIpaddress=[" + strIpaddress + "]" +
                            "::Retry:Status=[" + iRetryCnt + ":" + iPingReply.Status + "] Tcp null " + exp.ToString());
                    }
                    else
                    {
                        SSCommon.WriteLog("SocketException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                            "strIpaddress=[" + strIpaddress + "]" +
                            "::Retry:Send:Receive:Status=[" + iRetryCnt + ":" +
                            client.SendTimeout + ":" + client.ReceiveTimeout + ":" + iPingReply.Status + "]" + exp.ToString());
                    }
                }
                catch (Exception exp1)
                {
                    SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
						"strIpaddress=[" + strIpaddress + "]" +
						":Retry=[" + iRetryCnt + "]" + exp1.ToString());
				}

				//''接続が拒否された場合以外は例外を呼び出し元へ戻す
				if (exp.SocketErrorCode != SocketError.ConnectionRefused)
				{
					// Every socket error except a refused connection propagates, such as an
					// unreachable host or a connect timeout. IsSendRecieveTcpMsgRetry catches it,
					// makes no further attempts and reports code 0001. A refused connection falls
					// through and returns false, so the retry loop tries again.
					SSCommon.WriteLog("SocketException::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + ":" +
						"Retry:Ping:IPaddress:Port=[" + iRetryCnt + ":" + strIpaddress + ":"  + MainDataList.SupportData.iTCPPortNumber + "]" + exp.ToString());
					throw;
				}
				
			}
			catch (Exception exp)
			{
				// Non-socket failures end here with false, so the retry loop may try again.
				// Examples are a receive timeout's IOException, the connect wait's
				// ApplicationException and a parse error rethrown by ConversionReceiveMsg.
				blnResult = false;
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
					"strIpaddress=[" + strIpaddress + "]" +
					":Retry=[" + iRetryCnt + "]" + exp.ToString());
			}
			finally
			{
				//'FTPパスワードはログに出力しない
				string[] strLogMessage = strMessage;
				// FTP replies carry the password at index 2. The log therefore gets a cloned array
				// with that element masked, while strMessage keeps the real value for the caller.
				if (strLogMessage != null && strLogMessage.Length > 2 &&
					(messageType == TransConst.MessageType.FtpGet || messageType == TransConst.MessageType.FtpGetVer2 || messageType == TransConst.MessageType.FtpGetVer3))
				{
					strLogMessage = (string[])strLogMessage.Clone();
					strLogMessage[2] = "****";
				}

				SSCommon.WriteLog(strLogMessage, "Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
					"ResultString::IP:Port:RetryCnt=[" + strIpaddress + ":" + MainDataList.SupportData.iTCPPortNumber + ":" + iRetryCnt + "] ", exResult);

				//'Socket開放
				if (stream != null)
				{
					// The stream is closed before the client. Because this is the finally block,
					// the socket is released on every path, including the early returns inside the
					// try.
					stream.Close();
					stream = null;
				}
				if (client != null)
				{
					client.Close();
					client = null;
				}
			}

			return blnResult;
		}
		/// <summary>
		/// TCP送受信処理メッセージ送信
		/// </summary>
		/// <param name="strIpaddress">IPアドレス</param>
		/// <param name="sendMsg">送信データ</param>
		/// <param name="messageType">メッセージタイプ</param>
		/// <param name="strRes">レスポンスコマンド</param>
		/// <param name="strResult">受信データ</param>
		/// <param name="strTrans">通信種別IPv4、IPv6</param>
		/// <returns>True:送受信成功
		/// False:送受信失敗</returns>
		public bool IsSendRecieveTcpMsgRetry(string strIpaddress, byte[] sendMsg, TransConst.MessageType messageType, string strRes, ref string[] strResult, string strTrans = null)
		{
			// Makes up to three attempts, 100 ms apart, and succeeds only when element 0 of the
			// reply equals strRes, the expected response command. Result code 0002 or 0001 stops
			// the attempts at once with false; a reply carrying some other command is retried. A
			// SocketException from any attempt ends all attempts, and strResult then holds 0001
			// and the localized communication-failure text.
			bool blnResult = false;

			try
			{
				if (string.IsNullOrEmpty(strIpaddress))
				{
					SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
						"[" + messageType + "]:" +
						"strIpaddress=[" + strIpaddress + "] null ");

					// Even with an empty address the caller gets three empty strings back, not
					// null.
					if (strResult == null) 
					{
						strResult = new string[3];
						strResult[0] = string.Empty;
						strResult[1] = string.Empty;
						strResult[2] = string.Empty;
					}

					return blnResult;
				}

				for (int i = 0; i < 3; i++)
				{
					// The pause runs only between attempts, so the first attempt starts
					// immediately.
					if (i != 0) {
						System.Threading.Thread.Sleep(100);
					}
					//処理の強制終了発生時、通信をやめる
					if (SSCommon.g_isProcessCancel)
					{
						SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
							"strIpaddress=[" + strIpaddress + "]" +
							":g_isProcessCancel=[" + SSCommon.g_isProcessCancel + "] Cancel");
						blnResult = false;
						break;
					}
					
					// Passing i as the retry count only labels the log lines of that attempt.
					blnResult = IsSendRecieveTcpMsg(strIpaddress, sendMsg, messageType, ref strResult, strTrans, i);

					if (blnResult == false)
					{
						blnResult = false;
					}
					else
					{

						//'#107 ★ts 3.0.12(3.1)計画の対応
						//'「IX系の閉塞制御で最後に登録した端末以外が閉塞されない事象」の対応として以下を追加
						//'対象として 0000が戻らない、再閉塞など、閉塞中に設定を開いて→キャンセルした場合も同様に抜ける処理を記載
						if (strResult[0].Equals("0002"))
						{
							// An authentication failure ends the attempts. The workflow methods
							// below may then resend once after SSCommon.SetAdminIdPw.
							SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
										"[" + messageType + "]:" +
										"strIpaddress=[" + strIpaddress + ":" +
										"strResult=[" + strResult[0] + "]");

							blnResult = false;
							break;
						}
						//'コマンド実行失敗の場合
						else if (strResult[0].Equals("0001"))
						{
							// A command-execution failure (0001) also ends the attempts with
							// false.
							SSCommon.WriteLog("Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
								"[" + messageType + "]:" +
								"strIpaddress=[" + strIpaddress + ":" +
								"strResult=[" + strResult[0] + "] retry");
							blnResult = false;
							break;
						} else if (strResult[0].Equals(strRes)) {

							blnResult = true;
							break;
						} else {
							// A reply whose command is neither a failure code nor strRes counts as
							// a failed attempt, and the loop sends the message again.
							blnResult = false;
						}
					}
				}
			}
            catch (SocketException)
			{
				// Reached when IsSendRecieveTcpMsg rethrows a socket error other than a refused
				// connection. The array is rebuilt so callers see code 0001 and the
				// communication-failure text. Element 2 is "0" only in extended mode and stays
				// null otherwise.
				strResult = new string[3];
				strResult[0] = "0001";
				strResult[1] = SSConstLanguage.LanguageData.StCommunicationFailure;

				if (MainDataList.SystemData.SystemExtendMode)
				{
					//無通信の時は決め打ちで戻す
					strResult[2] = "0";
				}

			}
			catch (Exception exp)
			{
				// Other exceptions are logged and shown through SSCommon.MessageError. blnResult
				// keeps the value from the last finished attempt.
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
					"strIpaddress=[" + strIpaddress + "]:" + exp.ToString());

				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return blnResult;
		}
		/// <summary>
		///サーチメッセージ作成
		/// </summary>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		public byte[] CreateTermSearchMsg()
		{
			// The search request is only the command field: it has no ID, password or size header.
			byte[] byteSendMsg = new byte[0];

			try
			{
				//コマンド
				ByteChange(TransConst.MESSAGESIZE_COMMAND, TransConst.MESSAGESTEP_COMMAND, TransConst.COMMAND_MSGTYPE_SEARCH, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// ネットワーク情報設定メッセージ作成
		/// </summary>
		/// <param name="tstrTerNum">端末番号</param>
		/// <param name="tstrMac">MACアドレス</param>
		/// <param name="tstrIPadd">自端末IPアドレス</param>
		/// <param name="tstrSubnet">自端末ネットマスク</param>
		/// <param name="tstrDefgateWay">デフォルトゲートウェイ</param>
		/// <param name="firmWareVersion">ネットワーク設定ファームウェアVersion</param>
		/// <param name="TDataList">端末設定情報</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		public byte[] CreateNetworkSettingMsg(string tstrTerNum, string tstrMac, string tstrIPadd, string tstrSubnet, string tstrDefgateWay, TransConst.FirmwareVersion firmWareVersion, TerminalDataList TDataList)
		{
			// Builds a settings message for one registered terminal. The fields are: command
			// (chosen by firmware version), MAC, address-mode flag, terminal address, netmask,
			// gateway, a 73-byte name, and the UDP port as four hex digits. Which address, mask
			// and gateway are sent depends on the stored IP version and address-setting method:
			// manual modes read stored values, the other modes use the arguments. Any exception is
			// logged and rethrown.
			byte[] byteSendMsg = new byte[0];

			try
			{
				TerminalBaseDataList data = MainDataList.TerminalBaseList[tstrTerNum];
				string sTerTarName = SSCommon.TBDataListRead(data, TransConst.Item_DeviceName); //端末名称
				string strMac = string.Empty;

				//'MACアドレスが無い場合は通信端末情報から取得
				if (string.IsNullOrEmpty(tstrMac))
				{
					// With no explicit MAC, the stored association key is used. Either way
					// ByteChange parses the text two hex characters at a time, advancing
					// MESSAGESTEP_LOCALNUM characters per byte.
					strMac = SSCommon.TBDataListRead(data, TransConst.Item_AssociationKey); //MACアドレス
				}
				else
				{
					strMac = tstrMac;
				}

				string strAdflag = string.Empty;
				string strSubnet = null;
				string strDefgw = null;
				IPAddress tstrIPadd_CheckIP = null;

				//ネットワーク取得方法、対象端末バージョン確認
				string strAdmode = SSCommon.TDataListRead(TDataList, TransConst.Item_IPAddressSetMethod);
				string strIpVerData = string.Empty;

				if (SSCommon.TDataListRead(TDataList, TransConst.Item_Network_IP_Version).Equals(TransConst.IPVersion_V4))
				{
					//'端末IPv4手動設定
					if (strAdmode.Equals(TransConst.AddressSetMethodManual_Text) || strAdmode.Equals(TransConst.AddressSetMethodIPv6AutomaticManual_Text))
					{
						// Manual mode, which also covers the
						// AddressSetMethodIPv6AutomaticManual_Text method: the stored address,
						// mask and gateway replace the arguments, so tstrSubnet and tstrDefgateWay
						// are not used.
						strAdflag = TransConst.AddressSetMethodManual;
						strSubnet = SSCommon.TDataListRead(TDataList, TransConst.Item_SubNetMask);
						strDefgw = SSCommon.TDataListRead(TDataList, TransConst.Item_DefaultGateway);
						tstrIPadd = SSCommon.TDataListRead(TDataList, TransConst.Item_IPv4_SrcAdd);

						// A failed parse only logs and leaves tstrIPadd_CheckIP null. The later
						// ByteChangeIP call then throws NullReferenceException, so no message is
						// built and the exception reaches the caller.
						if (!IPAddress.TryParse(tstrIPadd, out tstrIPadd_CheckIP))
						{
							SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrTerNum=[" + tstrTerNum + "]" + "tstrIPadd=[" + tstrIPadd + "] Not IPAddress");
						}

					}
					else
					{
						//'端末IPv4自動
						strAdflag = TransConst.AddressSetMethodSearch;
						// Automatic mode: the address, mask and gateway passed in are sent as
						// given.
						strSubnet = tstrSubnet;
						strDefgw = tstrDefgateWay;
						strIpVerData = tstrIPadd;

						if (!IPAddress.TryParse(strIpVerData, out tstrIPadd_CheckIP))
						{
							SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrTerNum=[" + tstrTerNum + "]" + "strIPaddData=[" + strIpVerData + "] Not IPAddress");
						}
					}

				}
				else
				{
					//'端末IPv6手動設定
					if (strAdmode.Equals(TransConst.AddressSetMethodManual_Text))
					{
						// IPv6 manual mode uses the stored gateway and address. strSubnet stays
						// null for every IPv6 mode and becomes a zero-filled mask field.
						strAdflag = TransConst.AddressSetMethodIPv6Manual;
						strDefgw = SSCommon.TDataListRead(TDataList, "NE_IPV6_DEFAULT_GATEWAY");
						tstrIPadd = SSCommon.TDataListRead(TDataList, TransConst.Item_IPv6_SrcAdd);

						if (IPAddress.TryParse(tstrIPadd, out tstrIPadd_CheckIP) == false)
						{
							SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrTerNum=[" + tstrTerNum + "]" + "tstrIPadd=[" + tstrIPadd + "] Not IPAddress DHCP");
						}

					}
					else if (strAdmode.Equals(TransConst.AddressSetMethodStateful_Text))//'v3.0.4.5 端末IPv6 DHCPv6 のみ追加
					{
						// DHCPv6 uses the caller's address and gateway unchanged.
						strAdflag = TransConst.AddressSetMethodIPv6DHCPv6;
						strDefgw = tstrDefgateWay;

						if (IPAddress.TryParse(tstrIPadd, out tstrIPadd_CheckIP) == false)
						{
							SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrTerNum=[" + tstrTerNum + "]" + "tstrIPadd=[" + tstrIPadd + "] Not IPAddress STATELESS");
						}

					}
					else
					{
						//'端末IPv6自動
						strAdflag = TransConst.AddressSetMethodIPv6Search;
						// Any IPv6 method other than manual and stateful falls into this automatic
						// branch, which uses the caller's address and gateway.
						strDefgw = tstrDefgateWay;
						strIpVerData = tstrIPadd;

						if (IPAddress.TryParse(strIpVerData, out tstrIPadd_CheckIP) == false)
						{
							SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrTerNum=[" + tstrTerNum + "]" + "strIPaddData=[" + strIpVerData + "] Not IPv6 IPAddress");
						}
					}
				}

				//'IX-SOFT（Virtual IX）の手動は、FW紐づけVer2とする
				string strDevType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[tstrTerNum], TransConst.Item_DeviceType);
				// The DeviceType_IX_SOFT device type always uses the VER2 command, whatever
				// firmware version was passed in.
				if ((MainDataList.DeviceTypes[strDevType].KeyName) == TransConst.DeviceType_IX_SOFT )
				{
					firmWareVersion = TransConst.FirmwareVersion.VER2;
				}

				//FWバージョンでメッセージを使い分け
				switch (firmWareVersion)
				{
					case TransConst.FirmwareVersion.VER1:
						//コマンド
						ByteChange(TransConst.MESSAGESIZE_COMMAND, TransConst.MESSAGESTEP_COMMAND, TransConst.COMMAND_MSGTYPE_NETWORK_SET, ref byteSendMsg);
						break;
					case TransConst.FirmwareVersion.VER2:
						//コマンド
						ByteChange(TransConst.MESSAGESIZE_COMMAND, TransConst.MESSAGESTEP_COMMAND, TransConst.COMMAND_MSGTYPE_NETWORK_SET_VER2, ref byteSendMsg);
						break;
					default:
						SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "firmWareVersion=[" + firmWareVersion + "] NG");
						// Only VER1 and VER2 have a command layout. Any other version is logged
						// and aborts with an exception, which the catch rethrows.
						throw new Exception();
				}
				//端末固有番号
				ByteChange(TransConst.MESSAGESIZE_LOCALNUM, TransConst.MESSAGESTEP_LOCALNUM, strMac, ref byteSendMsg);

				//IPv設定方法フラグ
				ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, strAdflag, ref byteSendMsg);

				//新IXシリーズのみ対応、端末IPアドレス
				ByteChangeIP(TransConst.MESSAGESIZE_TERMINALIP, tstrIPadd_CheckIP, ref byteSendMsg);

				//ネットマスク
				if (string.IsNullOrEmpty(strSubnet))
				{
					// An empty mask is still written as a zero-filled MESSAGESIZE_SUBNET field, so
					// the fields after it keep their offsets.
					ByteChangeString(TransConst.MESSAGESIZE_SUBNET, string.Empty, ref byteSendMsg);
				}
				else
				{
					ByteChangeIP(TransConst.MESSAGESIZE_SUBNET, IPAddress.Parse(strSubnet.ToString()), ref byteSendMsg);
				}

				//デフォルトゲートウェイ
				if (string.IsNullOrEmpty(strDefgw))
				{
					// Same zero-fill rule for a missing gateway.
					ByteChangeString(TransConst.MESSAGESIZE_GATEWAY, string.Empty, ref byteSendMsg);
				}
				else
				{
					ByteChangeIP(TransConst.MESSAGESIZE_GATEWAY, IPAddress.Parse(strDefgw), ref byteSendMsg);
				}
				//端末名称
				ByteChangeString(73, sTerTarName, ref byteSendMsg);

				//送信ポート番号取得
				ByteChange(TransConst.MESSAGESIZE_SRCPORT, TransConst.MESSAGESTEP_SRCPORT, MainDataList.SupportData.iUDPPortNumber.ToString("X4"), ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// FTPダウンロード開始要求
		/// </summary>
		/// <param name="tstrTerNum">端末番号</param>
		/// <param name="strInputID">InputID</param>
		/// <param name="strInputPW">InputPW</param>
		/// <returns>メッセージ</returns>
		public byte[] CreateFtpGetMsg(string tstrTerNum, string strInputID = null, string strInputPW = null)
		{
			// Header-only request. The explicit ID and password are used only when both are
			// non-empty; otherwise CreateRequestHeader chooses the credentials itself.
			try
			{
				return CreateRequestHeader(tstrTerNum, TransConst.COMMAND_MSGTYPE_FTP_GET, strInputID, strInputPW);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// FWパッケージ--展開要求
		/// </summary>
		/// <param name="tstrTerNum"></param>
		/// <param name="strFWFileName"></param>
		/// <param name="strMode"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateFwUnzipMsg(string tstrTerNum, string strFWFileName, string strMode)
		{
			// Appends to the header a mode field and the firmware file name padded to
			// MESSAGESIZE_FW_FILENAME. The mode is MODE_MODE_SOFT when strMode is "00" and
			// MODE_MODE_DEVICE for any other value; a null strMode throws on Equals. A name longer
			// than the field makes BytePadding throw, and the exception is rethrown.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerNum, TransConst.COMMAND_MSGTYPE_FW_UNZIP, null, null);
				//モードのフラグ---・
				if (strMode.Equals("00"))
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_SOFT, ref byteSendMsg);
				}
				else
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_DEVICE, ref byteSendMsg);
				}
				//FW名
				ByteChangeString(TransConst.MESSAGESIZE_FW_FILENAME, strFWFileName, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// FW展開・適用処理要求
		/// </summary>
		/// <param name="tstrTernum"></param>
		/// <param name="strMode"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateFwUnzipConfMsg(string tstrTernum, string strMode)
		{
			// Same soft/device mode rule as CreateFwUnzipMsg, but no file name follows.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTernum, TransConst.COMMAND_MSGTYPE_FW_UNZIP_CONFIRM, null, null);
				//モードのフラグ---・
				if (strMode.Equals("00"))
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_SOFT, ref byteSendMsg);
				}
				else
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_DEVICE, ref byteSendMsg);
				}

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// FW更新--受信確認要求
		/// </summary>
		/// <param name="tstrTerNum"></param>
		/// <returns></returns>
		/// <remarks></remarks>
        public byte[] CreateFwUpdMsg(string tstrTerNum)
        {
            // Header-only request: nothing follows the size field.
            byte[] byteSendMsg = null;

            try
			{
				byteSendMsg = CreateRequestHeader(tstrTerNum, TransConst.COMMAND_MSGTYPE_FW_UPDATE, null, null);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// FWアップデート
		/// </summary>
		/// <param name="tstrTerNum"></param>
		/// <param name="strMode"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateFwUpdConfMsg(string tstrTerNum, string strMode)
		{
			// Header plus the soft/device mode field, with the same "00" test as the unzip
			// builders.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerNum, TransConst.COMMAND_MSGTYPE_FW_UPDATE_CONFIRM, null, null);
				//モードのフラグ---・
				if (strMode.Equals("00"))
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_SOFT, ref byteSendMsg);
				}
				else
				{
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, TransConst.MODE_MODE_DEVICE, ref byteSendMsg);
				}

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 設定データアップロード
		/// </summary>
		/// <param name="tstrTerNum"></param>
		/// <param name="tstrFileName"></param>
		/// <param name="tstrUpdateKind"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSettingUpdMsg(string tstrTerNum, string tstrFileName, string tstrUpdateKind)
		{
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerNum, TransConst.COMMAND_MSGTYPE_SETTING_UPDATE, null, null);
				//ファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, tstrUpdateKind, ref byteSendMsg);
				//ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, tstrFileName, ref byteSendMsg);
				//発行元バージョン情報
				IPAddress ipCheckString = IPAddress.Parse(Application.ProductVersion);
				ByteChangeIP(TransConst.MESSAGESIZE_VERSION, ipCheckString, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 設定データダウンロード
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="getUpdateKind"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSettingDlMsg(string tstrTerMsg, string getUpdateKind, string strInputID, string strInputPW)
		{
			// Header with the caller's credentials, followed by the file-type field as hex text.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SETTING_DL, strInputID, strInputPW);
				//ファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, getUpdateKind, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}

		/// <summary>
		/// 設定データ受信確認
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="tstrFileName"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSettingDlFixMsg(string tstrTerMsg, string tstrFileName, string strInputID, string strInputPW)
		{
			// Names the downloaded file to confirm a finished settings download; SIFDownLoad sends
			// it after the FTP transfer.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SETTING_DL_FIX, strInputID, strInputPW);
				//ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, tstrFileName, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// カメラ画像連携情報取得メッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		public byte[] CreateNetworkCameraGetMsg(string tstrTerMsg)
		{
			// Header-only request with the stored credentials.
			try
			{
				return CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_NET_CAMERA_GET, null, null);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// 通話終了メッセージ(初期化再起動要求)メッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="sSendParam">送信パラメーターMAX=5000</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		public byte[] CreateTerminalINIMsg(string tstrTerMsg, short sSendParam)
		{
			// A value of -1 means no parameter, and the header is sent alone. Any other value adds
			// one byte, the low byte of the short, so 300 (hex 012C) is sent as 2C.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_TERMINAL_INI, null, null);
				if (byteSendMsg != null)
				{
					if (sSendParam != -1)
					{
						ByteChangeShort(sSendParam, ref byteSendMsg);
					}

				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 時刻データ設定メッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="setTime">設定時刻／DateTime指定</param>
		/// <returns>メッセージ</returns>
		public byte[] CreateSetTimeMsg(string tstrTerMsg, DateTime setTime)
		{
			// Appends, each through ByteChangeTime: second, minute, hour, day, month, years since
			// 1900, weekday, zero-based day of year, and a summer-time flag that is always 0. The
			// day-of-year value comes from GetDays, so the third of March in a leap year gives 2 +
			// 31 + 29 = 62.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SET_TIME, null, null);

				ByteChangeTime(TransConst.MESSAGESIZE_SECOND, TransConst.MESSAGESTEP_SECOND, setTime.Second, ref byteSendMsg);
				ByteChangeTime(TransConst.MESSAGESIZE_MINUTE, TransConst.MESSAGESTEP_MINUTE, setTime.Minute, ref byteSendMsg);
				ByteChangeTime(TransConst.MESSAGESIZE_HOUR, TransConst.MESSAGESTEP_HOUR, setTime.Hour, ref byteSendMsg);
				ByteChangeTime(TransConst.MESSAGESIZE_DAY, TransConst.MESSAGESTEP_DAY, setTime.Day, ref byteSendMsg);
				ByteChangeTime(TransConst.MESSAGESIZE_MONTH, TransConst.MESSAGESTEP_MONTH, setTime.Month, ref byteSendMsg);
				//'〃年40→９C年
				int year = 0;
				// Years up to 1900 send 0 instead of a negative offset. A later year Y is sent as
				// Y - 1900, so 2000 goes out as 100 (hex 64).
				if (setTime.Year > 1900)
				{
					year = setTime.Year - 1900;
				}
				ByteChangeTime(TransConst.MESSAGESIZE_YEAR, TransConst.MESSAGESTEP_YEAR, year, ref byteSendMsg);

				//曜日（0～6 日～土）
				int week = Convert.ToInt32(setTime.DayOfWeek);
				ByteChangeTime(TransConst.MESSAGESIZE_DAYS, TransConst.MESSAGESTEP_DAYS, week, ref byteSendMsg);

				//年初からの経過日数
				int iDate = GetDays(setTime.Year, setTime.Month, setTime.Day);
				// A day of year above 255 needs two bytes in ByteChangeTime, so it is written to
				// the DATE2 field instead. GetDays counts from 0, so the last day of a leap year
				// is 365.
				if (iDate <= 255)
				{
					ByteChangeTime(TransConst.MESSAGESIZE_DATE, TransConst.MESSAGESTEP_DATE, iDate, ref byteSendMsg);
				}
				else
				{
					ByteChangeTime(TransConst.MESSAGESIZE_DATE2, TransConst.MESSAGESTEP_DATE2, iDate, ref byteSendMsg);
				}

				//'夏時刻設定（0～1／通常～夏時刻）
				ByteChangeTime(TransConst.MESSAGESIZE_SUMMERTIME, TransConst.MESSAGESTEP_SUMMERTIME, 0, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}

        /// <summary>
        /// カメラ画像取得(設定指定IP)メッセージ作成
        /// </summary>
        /// <param name="strTermNo"></param>
        /// <returns></returns>
        public byte[] CreateGetCameraImageMsg(string strTermNo, string strIPaddress, string strID, string strPass)
        {
            // Appends the address-kind field ("00" for IPv4, "01" for IPv6, from the system
            // transmission setting), the camera address in a 16-byte field, and the Base64 ID and
            // password in 44-byte fields. An unknown transmission value is logged and leaves
            // sTmpData empty, which ByteChange writes as a zero-filled field. A string that is not
            // an IP address makes IPAddress.Parse throw.
            byte[] byteSendMsg = null;

            try
            {
                SystemSettingData data = MainDataList.SystemData;

                //ヘッダー
                byteSendMsg = CreateRequestHeader(strTermNo, TransConst.COMMAND_MSGTYPE_GET_CAMERA_IMAGE, null, null);
                //'IPｖ４の場合は 0,IPｖ６の場合は１をセットする
                string sTmpData = string.Empty;
                if (data.Transmission.Equals("IPv4"))
                {
                    sTmpData = "00";
                }
                else if (data.Transmission.Equals("IPv6"))
                {
                    sTmpData = "01";
                }
                else
                {
                    SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                        "data.Transmission=[" + data.Transmission + "] NG");
                }
                ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

                //IP
                IPAddress ipAdd = null;
                ipAdd = IPAddress.Parse(strIPaddress);
                // 16 bytes hold an IPv6 address; an IPv4 address takes 4 bytes followed by 12 zero
                // bytes.
                ByteChangeIP(16, ipAdd, ref byteSendMsg);

                //'ID
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strID), ref byteSendMsg);

                //'パスワード
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strPass), ref byteSendMsg);
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return byteSendMsg;
        }
        /// <summary>
        /// カメラ画像取得(設定指定IP)メッセージ作成
        /// </summary>
        /// <param name="strTermNo"></param>
        /// <returns></returns>
        public byte[] CreateGetCameraImageMsgVer2(string strTermNo, string strHostname, string strID, string strPass)
        {
            // Like CreateGetCameraImageMsg, but also accepts a host name. A string that parses as
            // an IP address gives mode "00" or "01" and the address bytes; anything else gives
            // mode "02" and the name as UTF-8 text. Both forms are padded to
            // MESSAGESIZE_TMG_MODECHANGEIP.
            byte[] byteSendMsg = null;

            try
            {
                SystemSettingData data = MainDataList.SystemData;

                //ヘッダー
                byteSendMsg = CreateRequestHeader(strTermNo, TransConst.COMMAND_MSGTYPE_GET_CAMERA_IMAGE_Ver2, null, null);
                //'IPv4の場合は 0,IPv6の場合は1,ホスト名の場合は2をセットする
                string sTmpData = string.Empty;
                //'IPアドレス形式チェック
                IPAddress ipCheckString = null;
                // For a literal address, the mode follows the system transmission setting, not the
                // family of the parsed address.
                if (IPAddress.TryParse(strHostname, out ipCheckString))
                {
                    if (data.Transmission.Equals("IPv4"))
                    {
                        sTmpData = "00";
                    }
                    else if (data.Transmission.Equals("IPv6"))
                    {
                        sTmpData = "01";
                    }
                    else
                    {
                        SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                            "data.Transmission=[" + data.Transmission + "] NG");
                    }
                    ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

                    //IP
                    ByteChangeIP(TransConst.MESSAGESIZE_TMG_MODECHANGEIP, ipCheckString, ref byteSendMsg);
                }
                else
                {
                    // A host name longer than the field makes BytePadding throw, and the exception
                    // is rethrown.
                    sTmpData = "02";
                    ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

                    //ホスト名
                    ByteChangeString(TransConst.MESSAGESIZE_TMG_MODECHANGEIP, strHostname, ref byteSendMsg);
                }

                //'ID
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strID), ref byteSendMsg);

                //'パスワード
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strPass), ref byteSendMsg);
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return byteSendMsg;
        }

        /// <summary>
        /// センサーイベント取得(設定指定IP)メッセージ作成
        /// </summary>
        /// <param name="tstrTerMsg"></param>
        /// <returns></returns>
        public byte[] CreateGetCameraEventMsg(string tstrTerMsg, string strIPaddress, string strID, string strPass)
        {
            // Same layout as CreateGetCameraImageMsg, with the camera-event command and its own
            // body size in the header.
            byte[] byteSendMsg = null;

            try
            {
                SystemSettingData data = MainDataList.SystemData;

                //ヘッダー
                byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_GET_CAMERA_EVENT, null, null);

                //コマンド
                //'IPv4の場合は 0,IPv6の場合は1をセットする
                string sTmpData = string.Empty;
                if (data.Transmission.Equals("IPv4"))
                {
                    sTmpData = "00";
                }
                else if (data.Transmission.Equals("IPv6"))
                {
                    sTmpData = "01";
                }
                else
                {
                    SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" +
                        "data.Transmission=[" + data.Transmission + "] NG");
                }
                ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

                //IP
                IPAddress ipAdd = null;
                ipAdd = IPAddress.Parse(strIPaddress);
                ByteChangeIP(16, ipAdd, ref byteSendMsg);

                //'ID
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strID), ref byteSendMsg);

                //'パスワード
                ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strPass), ref byteSendMsg);
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return byteSendMsg;
        }
        /// <summary>
        /// センサーイベント取得(設定指定IP)メッセージ作成
        /// </summary>
        /// <param name="tstrTerMsg"></param>
        /// <returns></returns>
        public byte[] CreateGetCameraEventMsgVer2(string tstrTerMsg, string strHostname, string strID, string strPass)
		{
			// Same layout as CreateGetCameraImageMsgVer2, with the Ver2 camera-event command.
			byte[] byteSendMsg = null;

			try
			{
				SystemSettingData data = MainDataList.SystemData;

				//ヘッダー
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_GET_CAMERA_EVENT_Ver2, null, null);

				//コマンド
				//'IPv4の場合は 0,IPv6の場合は1,ホスト名の場合は2をセットする
				string sTmpData = string.Empty;
				//'IPアドレス形式チェック
				IPAddress ipCheckString = null;
				if (IPAddress.TryParse(strHostname, out ipCheckString))
				{
					if (data.Transmission.Equals("IPv4"))
					{
						sTmpData = "00";
					}
					else if (data.Transmission.Equals("IPv6"))
					{
						sTmpData = "01";
					}
					else
					{
						SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + 
							"data.Transmission=[" + data.Transmission + "] NG");
					}
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

					//IP
					ByteChangeIP(TransConst.MESSAGESIZE_TMG_MODECHANGEIP, ipCheckString, ref byteSendMsg);
				}
				else
				{
					sTmpData = "02";
					ByteChange(TransConst.MESSAGESIZE_MODE, TransConst.MESSAGESTEP_MODE, sTmpData, ref byteSendMsg);

					//ホスト名
					ByteChangeString(TransConst.MESSAGESIZE_TMG_MODECHANGEIP, strHostname, ref byteSendMsg);
				}

				//'ID
				ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strID), ref byteSendMsg);

				//'パスワード
				ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strPass), ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// SIFアップロードメッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="strKind"></param>
		/// <param name="strName"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSIFUpLoadMsg(string tstrTerMsg, string strKind, string strName)
		{
			// Header, the SIF file-type field as hex text, then the file name padded to
			// MESSAGESIZE_FILENAME.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SIFUPLOAD, null, null);
				//SIFファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, strKind, ref byteSendMsg);
				//ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strName, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// SIFダウンロードメッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="strKind"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSIFDownLoadMsg(string tstrTerMsg, string strKind, string strInputID, string strInputPW)
		{
			// Header with optional explicit credentials, then the SIF file-type field. SIFDownLoad
			// sends this first and takes the file name from the reply.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SIFDLOAD, strInputID, strInputPW);
				//SIFファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, strKind, ref byteSendMsg);//SIFファイル種別

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 音声ファイルリスト取得要求メッセージ
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSoundListDownloadMsg(string tstrTerMsg, string strInputID, string strInputPW)
		{
			// Header-only request with optional explicit credentials; the reply is parsed as
			// SoundFileListDownload.
			try
			{
				return CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SOUND_LIST_GET, strInputID, strInputPW);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// 時刻スケジュールアップデート
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateScheduleUpdateMsg(string tstrTerMsg, short sKind)
		{
			// sKind is appended as a single byte, its low byte.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SCHEDULE_UPDATE, null, null);
				//登録種別
				ByteChangeShort(sKind, ref byteSendMsg);


			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 時刻スケジュールダウンロード要求
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="tstrUserID"></param>
		/// <param name="tstrPassWd"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateScheduleDownloadMsg(string tstrTerMsg, string tstrUserID, string tstrPassWd)
		{
			// Header-only request with the caller's user ID and password when both are non-empty.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SCHEDULE_DOWNLOAD, tstrUserID, tstrPassWd);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// Pngファイル更新メッセージ
		/// </summary>
		/// <param name="strTerMsg"></param>
		/// <param name="sFileKind"></param>
		/// <param name="strKind"></param>
		/// <param name="strPngFile"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreatePngUpdateMsg(string strTerMsg, short sFileKind, string strKind, string strPngFile)
		{
			// Maps strKind to the cut-type byte before the header is built: "2" gives 1, "1" gives
			// 2, and anything else is logged and sends 0. It then appends the file-kind byte, the
			// cut type and the file name; each short becomes one byte.
			byte[] byteSendMsg = null;

			try
			{
				// '2014/10/01 表示タイプの1をCallImage、2をDisplayImageからNoticeImage、Display（基本画面用に変更）
				short sCutType = 0;
				if (strKind.Equals("2"))
				{
					sCutType = 1; //'散乱
				}
				else if (strKind.Equals("1"))
				{
					sCutType = 2; //'地図
				}
				else
				{
					SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strKind=[" + strKind + "] strKind NG");
				}
				
				byteSendMsg =CreateRequestHeader(strTerMsg, TransConst.COMMAND_MSGTYPE_PNG_UPDATE, null, null);
				//ファイル種別
				ByteChangeShort(sFileKind, ref byteSendMsg);

				//切り取りタイプ
				ByteChangeShort(sCutType, ref byteSendMsg);

				//ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strPngFile, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// PNGファイルダウンロードメッセージ
		/// </summary>
		/// <param name="strTerMsg"></param>
		/// <param name="tstrUserID"></param>
		/// <param name="tstrPassWd"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreatePngDownload(string strTerMsg, string tstrUserID, string tstrPassWd)
		{
			// Header-only request with the caller's credentials when both are given.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg =CreateRequestHeader(strTerMsg, TransConst.COMMAND_MSGTYPE_PNG_DOWNLOAD, tstrUserID, tstrPassWd);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 暗号化通信設定メッセージ
		/// </summary>
		/// <param name="strNum"></param>
		/// <param name="sParam"></param>
		/// <param name="strOption"></param>
		/// <param name="CaPath"></param>
		/// <param name="CerPath"></param>
		/// <param name="KeyPath"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateSecurityUpdateMsg(string strNum, short sParam, string strOption, string CaPath, string CerPath, string KeyPath) //'VER2.0対応 
		{
			// Appends the setting-kind byte (the 1, 2 and 4 values used by IEEESecurityUpdate and
			// SecurityDelete), the operation flag, and three file names in MESSAGESIZE_FILENAME
			// fields; empty names become zero-filled fields. For this command the header uses the
			// larger reserve and the two-byte size field.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(strNum, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE, null, null);
				//設定種別選択
				ByteChangeShort(sParam, ref byteSendMsg);
				//操作区分選択フラグ
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, strOption, ref byteSendMsg);
				//CA証明書ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, CaPath, ref byteSendMsg);
				//サーバー証明書ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, CerPath, ref byteSendMsg);
				//秘密鍵ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, KeyPath, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// メール通知テスト要求メッセージ
		/// </summary>
		/// <param name="strTerMsg"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] CreateMailSendTest(string strTerMsg)
		{
			// Header-only request. Its reply is parsed as MailSendTest, which keeps parsing even
			// when the result code is 0001.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(strTerMsg, TransConst.COMMAND_MSGTYPE_MAILTEST, null, null);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// CSR発行メッセージ
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="csrInfo"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		//'VER2.0対応 '''''''''''''''''''''''''''''
		public byte[] createCsrCreateMsg(string tstrTerMsg, params string[] csrInfo)
		{
			// csrInfo must hold at least six strings, read as csrInfo[0] to csrInfo[5] into the
			// locals below. Fewer makes the indexing throw IndexOutOfRangeException, which is
			// logged and rethrown. Each value is written as UTF-8 text, zero-padded to its field.
			byte[] byteSendMsg = null;

			try
			{
				string strKetSaizu = csrInfo[0];
				string strClientURL = csrInfo[1];
				string strHashKey = csrInfo[2];
				string strClientAdname = csrInfo[3];
				string strClientDepartmentname = csrInfo[4];
				string strCity = csrInfo[5];

				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_CSRMAKE, null, null);
				ByteChangeString(TransConst.MESSAGESIZE_KeySaizu, strKetSaizu, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME2, strClientURL, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME2, strHashKey, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strClientAdname, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strClientDepartmentname, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strCity, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 証明書登録要求メッセージ
		/// </summary>
		/// <param name="tstrTerMsg"></param>
		/// <param name="sKind"></param>
		/// <param name="strServerCertificateName"></param>
		/// <param name="strCaCertificateName"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public byte[] createCertificateRegistMsg(string tstrTerMsg, short sKind, string strServerCertificateName, string strCaCertificateName)
		{
			// sKind is the certificate-combination byte: HTTPSSecurityUpdate sends 1 for a server
			// certificate alone, 2 when a CA certificate is added, and 0 for other options. Both
			// file names follow it.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_REGISTER, null, null);
				ByteChangeShort(sKind, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strServerCertificateName, ref byteSendMsg);
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, strCaCertificateName, ref byteSendMsg);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		//'#3at★【更新】警戒通知を取得する 
		/// <summary>
		/// 警戒通知要求メッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="tstrUserID">維持管理ユーザー／小文字指定</param>
		/// <param name="tstrPassWd">維持管理パスワード／小文字指定</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		public byte[] CreateWarningConfirmMsg(string tstrTerMsg, string tstrUserID, string tstrPassWd)
		{
			// Header-only request carrying the maintenance user ID and password passed in.
			byte[] bytSendMsg = null;

			try
			{
				bytSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_WARNINGCONFIRM, tstrUserID, tstrPassWd);
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return bytSendMsg;
		}
		/// <summary>
		/// 設定データアップロードメッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="tstrFileName">設定解析ファイル名</param>
		/// <param name="tstrUpdateKind">更新項目</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		//'★nic画面で使用
		public byte[] CreateSettingUpdMsgVer2(string tstrTerMsg, string tstrFileName, string tstrUpdateKind, string strMode)
		{
			// Like CreateSettingUpdMsg with the Ver2 command: the same version-as-address
			// encoding, plus a trailing processing-mode field taken from strMode.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SETTING_UPDATEVer2, null, null);
				//ファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, tstrUpdateKind, ref byteSendMsg);
				//・ファイル名
				ByteChangeString(TransConst.MESSAGESIZE_FILENAME, tstrFileName, ref byteSendMsg);
				//SU Version
				string ipCheckString = Application.ProductVersion;
				ByteChangeIP(TransConst.MESSAGESIZE_VERSION, IPAddress.Parse(ipCheckString), ref byteSendMsg);
				//処理フラグ
				ByteChange(TransConst.MESSAGESIZE_RECORD_MODE, TransConst.MESSAGESTEP_RECORD_MODE, strMode, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 設定データダウンロードメッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="getUpdateKind">設定データ項目指定</param>
		/// <param name="strInputID">ユーザーID</param>
		/// <param name="strInputPW">パスワード</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		//'★nic画面で使用
		public byte[] CreateSettingDlMsgVer2(string tstrTerMsg, string getUpdateKind, string strInputID, string strInputPW)
		{
			// Header with the caller's credentials, then the file-type field.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_SETTING_DLVer2, strInputID, strInputPW);
				//ファイル種別
				ByteChange(TransConst.MESSAGESIZE_TYPEFILE, TransConst.MESSAGESTEP_TYPEFILE, getUpdateKind, ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// FTPダウンロード開始要求メッセージ作成
		/// </summary>
		/// <param name="tstrTerMsg">端末番号</param>
		/// <param name="tstrUserID">ユーザーID</param>
		/// <param name="tstrPassWd">パスワード</param>
		/// <returns>メッセージ</returns>
		/// <remarks></remarks>
		//'★nic画面で使用
		public byte[] CreateFtpGetMsgVer3(string tstrTerMsg, string tstrUserID, string tstrPassWd)
		{
			// Appends the fixed unit-version text "1.00", UTF-8 encoded and padded to
			// MESSAGESIZE_UNIT_VERSION.
			byte[] byteSendMsg = null;

			try
			{
				byteSendMsg = CreateRequestHeader(tstrTerMsg, TransConst.COMMAND_MSGTYPE_FTP_GETVer3, tstrUserID, tstrPassWd);
				//'UnitVersion
				ByteChangeString(TransConst.MESSAGESIZE_UNIT_VERSION, "1.00", ref byteSendMsg);

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}
		/// <summary>
		/// 日付応答作成
		/// </summary>
		/// <param name="year">年</param>
		/// <param name="month">月</param>
		/// <param name="day">日</param>
		/// <returns></returns>
		/// <remarks></remarks>
		private int GetDays(int year, int month, int day)
		{
			// Returns the zero-based day of the year: day - 1 plus the length of every earlier
			// month of that year. The third of March gives 2 + 31 + 28 = 61 in a common year and
			// 62 in a leap year. For January the loop does not run.
			int iResult = 0;

			try
			{
				iResult = day - 1;
				for (var i = 1; i < month; i++)
				{
					iResult += DateTime.DaysInMonth(year, i);
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return iResult;
		}
		/// <summary>
		/// バイト配列文字列
		/// </summary>
		/// <param name="iSize">バイトサイズ</param>
		/// <param name="iStep">文字列ステップ</param>
		/// <param name="strChangeData">文字列データ</param>
		/// <param name="byteSendMessage">バイト配列</param>
		/// <remarks></remarks>
		private void ByteChange(int iSize, int iStep, string strChangeData, ref byte[] byteSendMessage)
		{
			// Turns hex text into a field of exactly iSize bytes. It reads two hex characters at
			// positions 0, iStep, 2*iStep and so on, stores them in consecutive bytes, and leaves
			// the rest zero. With iStep 2 and iSize 2, "0120" gives 01 20 and "5E" gives 5E 00.
			// Empty text gives iSize zero bytes. More pairs than iSize, or non-hex characters,
			// throw, and the exception is rethrown.
			try
			{
				m_ByteJoinMessage = new byte[iSize];

				int iPointer = 0;
		        UTF8Encoding utf8 = new UTF8Encoding();

				strChangeData = utf8.GetString(utf8.GetBytes(strChangeData));
				
				for (int i = 0; iPointer < strChangeData.Length; i += 1)
				{
			        // i counts output bytes while iPointer walks the text, so with iStep 3 one
			        // separator character is skipped per byte: "01-02" gives 01 02.
			        m_ByteJoinMessage[i] = Convert.ToByte(strChangeData.Substring(iPointer, 2), 16);
			        iPointer += iStep;
		        }
		        byteSendMessage = byteSendMessage.Concat(m_ByteJoinMessage).ToArray();
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}

		/// <summary>
		/// バイト配列文字列
		/// </summary>
		/// <param name="iSize">バイトサイズ</param>
		/// <param name="strValue">文字列データ</param>
		/// <param name="bytSendMessage">バイト配列</param>
		/// <remarks></remarks>
		private void ByteChangeString(int iSize, string strValue, ref byte[] bytSendMessage)
		{
			// Writes strValue as UTF-8 and zero-pads it to iSize bytes, so "abc" in a 5-byte field
			// is 61 62 63 00 00; null or empty gives iSize zeros. Text longer than iSize bytes
			// makes BytePadding request a negative array length, which throws OverflowException.
			// CheckFileNameSize tests file names against the same size constants.
			try
			{
				m_ByteJoinMessage = new byte[iSize];
				if (!string.IsNullOrEmpty(strValue))
				{
					m_ByteJoinMessage = System.Text.Encoding.UTF8.GetBytes(strValue.ToCharArray());
				}

				//'指定サイズに切る
				BytePadding(iSize, ref m_ByteJoinMessage);
                bytSendMessage = bytSendMessage.Concat(m_ByteJoinMessage).ToArray();
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
        }
		/// <summary>
		/// IXシリーズ用日時設定送信用バイト配列変更
		/// </summary>
		/// <param name="iSize">バイトサイズ</param>
		/// <param name="iStep">文字列ステップ</param>
		/// <param name="intValue">整数値</param>
		/// <param name="bytSendMessage">バイト配列</param>
		/// <remarks></remarks>
		private void ByteChangeTime(int iSize, int iStep, int intValue, ref byte[] bytSendMessage)
		{
			// Converts intValue to hex and pads it to an even digit count. The byte pairs fill the
			// front of an iSize-byte array, then BytePadding_Head prepends zeros up to 4 bytes.
			// With iSize 1, 5 gives 00 00 00 05 and 124 gives 00 00 00 7C. A value needing more
			// bytes than iSize throws, as does any iSize above 4.
			try
			{
				string strConvert = intValue.ToString("X");
				m_ByteJoinMessage = new byte[iSize];
				int iStart = 0;

				if ((strConvert.Length % 2) == 1)
				{
					strConvert = "0" + strConvert;
				}

				int bytArryCnt = 0;
				while (iStart < strConvert.Length)
				{
					m_ByteJoinMessage[bytArryCnt] = Convert.ToByte(strConvert.Substring(iStart, 2), 16);
					iStart += iStep;
					bytArryCnt++;
				}

				//'指定サイズに切る
				BytePadding_Head(4, ref m_ByteJoinMessage);
				bytSendMessage = bytSendMessage.Concat(m_ByteJoinMessage).ToArray();

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
        /// <summary>
        /// IP変換データ作成
        /// </summary>
        /// <param name="iSize">バイトサイズ</param>
        /// <param name="ipChangeAddress">IPアドレス</param>
        /// <param name="byteSendMessage">バイト配列</param>
        /// <remarks></remarks>
        private void ByteChangeIP(int iSize, IPAddress ipChangeAddress, ref byte[] byteSendMessage)
        {
            // Writes the address bytes in network order (4 for IPv4, 16 for IPv6) and zero-pads
            // them to iSize. An IPv6 address in a field shorter than 16 bytes throws, and so does
            // a null address.
            try
            {
                m_ByteJoinMessage = new byte[iSize];

                //IPアドレスをbyte配列に代入
                m_ByteJoinMessage = ipChangeAddress.GetAddressBytes();

                //'指定サイズに切る
                BytePadding(iSize, ref m_ByteJoinMessage);
                byteSendMessage = byteSendMessage.Concat(m_ByteJoinMessage).ToArray();
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }
        }
		/// <summary>
		/// short値の下位1バイトを結合
		/// </summary>
		/// <param name="sChangeData">変換値</param>
		/// <param name="byteSendMessage">バイト配列</param>
		/// <remarks></remarks>
		private void ByteChangeShort(Int16 sChangeData, ref byte[] byteSendMessage)
		{
			// Appends exactly one byte: the first byte of BitConverter's output, which is the low
			// byte on little-endian hosts. 2 gives 02, 258 also gives 02, and -1 gives FF.
			try
			{
				byte[] convert = new byte[2];

				byte[] data = BitConverter.GetBytes(sChangeData);

				//処理軽減のため1byteまで以下、想定外にしたら書きなおす
				m_ByteJoinMessage = new byte[1];
				m_ByteJoinMessage[0] = data[0];

				byteSendMessage = byteSendMessage.Concat(m_ByteJoinMessage).ToArray();
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// バイト配列詰める
		/// </summary>
		/// <param name="iSize">バイトサイズ</param>
		/// <param name="byteJoinPadding">バイト配列</param>
		/// <remarks></remarks>
		private void BytePadding(int iSize, ref byte[] byteJoinPadding)
		{
			// Appends zeros until the array is iSize long. An array already longer than iSize
			// makes the padding length negative; new byte[] then throws OverflowException, which
			// is logged and rethrown.
			try
			{
				byte[] padding = new byte[iSize - byteJoinPadding.Count()];
				byteJoinPadding = byteJoinPadding.Concat(padding).ToArray();

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// バイト配列を先頭から詰める
		/// </summary>
		/// <param name="iSize">バイトサイズ</param>
		/// <param name="byteJoinPadding">バイト配列</param>
		/// <remarks></remarks>
		private void BytePadding_Head(int iSize, ref byte[] byteJoinPadding)
		{
			// Same as BytePadding but puts the zeros in front, which keeps a big-endian number's
			// value: 7C padded to 4 bytes is 00 00 00 7C.
			try
			{
				byte[] gare = new byte[iSize - byteJoinPadding.Count()];
				byteJoinPadding = gare.Concat(byteJoinPadding).ToArray();

			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}
		}
		/// <summary>
		/// ヘッダー作成
		/// </summary>
		/// <param name="tstrTerNum"></param>
		/// <param name="tstrMsgType"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		private byte[] CreateRequestHeader(string tstrTerNum, string tstrMsgType, string strInputID, string strInputPW)
		{
			//'初期化
			byte[] byteSendMsg = new byte[0];

			// Builds the part shared by every TCP request: command, Base64 ID (44 bytes), Base64
			// password (44 bytes), a reserve field and the body-size field. Credentials come from
			// the first of these that applies: the defaults when the change-tool form is active;
			// strInputID/strInputPW when both are non-empty; the cached pair in
			// SSCommon.g_TcpMsgIdPw; or the terminal record. An unknown terminal on that last path
			// returns an empty array.
			try
			{
				string strID = string.Empty;
				string strPass = string.Empty;

				//'★変更ツールは画面でTCPメッセージに使用するID、PWを指定するためIF
				if (SSCommon.g_WorkFormTitle.Equals(TransConst.OperationTypChange))
				{
					strID = SSConst.DefaultAdminID;
					strPass = SSConst.DefaultAdminPASS;

					// The dictionary is shared process-wide, so the check and the add run under a
					// lock on it. An existing entry is left unchanged, and this header still sends
					// the defaults.
					lock (SSCommon.g_TcpMsgIdPw)
					if (!SSCommon.g_TcpMsgIdPw.ContainsKey(tstrTerNum))
					{
						string[] strMsgIdPw = null;

						//'初期IDとパスワードのデフォルトを指定する
						strMsgIdPw = new string[] { strID, strPass };
						SSCommon.g_TcpMsgIdPw.Add(tstrTerNum, strMsgIdPw);
					}
				}
				else if (!string.IsNullOrEmpty(strInputID) && !string.IsNullOrEmpty(strInputPW))
				{
					strID = strInputID;
					strPass = strInputPW;
				}
				else
				{
					TerminalBaseDataList tbName = null;
					//'キー無しエラーハンドル
					if (MainDataList.TerminalBaseList.ContainsKey(tstrTerNum))
					{
						tbName = MainDataList.TerminalBaseList[tstrTerNum];
					}
					else
					{
						return new byte[0];
					}

					//'事前に指定されたIDとパスワードがIf文・IDは英数記号８桁以内
					lock (SSCommon.g_TcpMsgIdPw)
					if (SSCommon.g_TcpMsgIdPw.ContainsKey(tstrTerNum))
					{
						// A cached pair for the terminal takes precedence over the values in the
						// terminal record.
						strID = SSCommon.g_TcpMsgIdPw[tstrTerNum][0];
						strPass = SSCommon.g_TcpMsgIdPw[tstrTerNum][1];
					}
					else
					{
						//'★セキュリティ対応
						if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbName, TransConst.Item_CommunicationMemoA)))
						{
							// Each memo field, when non-empty, overrides the matching admin field,
							// and the ID and the password are chosen independently of each other.
							strID = SSCommon.TBDataListRead(tbName, TransConst.Item_AdminID);
						}
						else
						{
							strID = SSCommon.TBDataListRead(tbName, TransConst.Item_CommunicationMemoA);
						}
						//'★セキュリティ対応
						if (string.IsNullOrEmpty(SSCommon.TBDataListRead(tbName, TransConst.Item_CommunicationMemoB)))
						{
							strPass = SSCommon.TBDataListRead(tbName, TransConst.Item_AdminPass);
						}
						else
						{
							strPass = SSCommon.TBDataListRead(tbName, TransConst.Item_CommunicationMemoB);
						}
					}
				}

				//コマンド
				ByteChange(TransConst.MESSAGESIZE_COMMAND, TransConst.MESSAGESTEP_COMMAND, tstrMsgType, ref byteSendMsg);
				//ID
				ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strID), ref byteSendMsg);
				//パスワード
				ByteChangeString(TransConst.MESSAGESIZE_SIZE_44, SSCommon.Base64Encode(strPass), ref byteSendMsg);

				// Hex text for the body-size field. It stays empty for an unknown message type,
				// and ByteChange then writes a zero-filled field after the log below.
				string strMSize = "";
				//'IX共通：CIF用（その他）
				if (tstrMsgType == TransConst.COMMAND_MSGTYPE_CSRMAKE || tstrMsgType == TransConst.COMMAND_MSGTYPE_SECURITYUPDATE || tstrMsgType == TransConst.COMMAND_MSGTYPE_SET_PUBKEY)
				{
					//・予約
					ByteChangeString(TransConst.MESSAGESIZE_RESERVE, string.Empty, ref byteSendMsg);
				}
				else
				{
					//・予約
					ByteChangeString(TransConst.MESSAGESIZE_SIZE_3, string.Empty, ref byteSendMsg);
				}

				// The size depends only on the command, except for the terminal-initialize
				// request, whose size follows the terminal's device type.
				switch (tstrMsgType)
				{
					case TransConst.COMMAND_MSGTYPE_FTP_GET:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_FW_UNZIP:
						strMSize = "9F";
						break;
					case TransConst.COMMAND_MSGTYPE_FW_UNZIP_CONFIRM:
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_FW_UPDATE:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_FW_UPDATE_CONFIRM:
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_SETTING_UPDATE:
						strMSize = "A3";
						break;
					case TransConst.COMMAND_MSGTYPE_SETTING_DL:
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_SETTING_DL_FIX:
						strMSize = "9E";
						break;
					case TransConst.COMMAND_MSGTYPE_NET_CAMERA_GET:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_WARNINGCONFIRM:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_TERMINAL_INI:
						// Device.IsIxTerminal, applied to the key of the device type read from the
						// terminal record, picks between the two sizes.
						string strIniDevType = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[tstrTerNum], TransConst.Item_DeviceType);
						if (Device.IsIxTerminal(MainDataList.DeviceTypes[strIniDevType].KeyName))
						{
							strMSize = "5E";
						}
						else
						{
							strMSize = "5F";
						}
						break;
					case TransConst.COMMAND_MSGTYPE_SET_TIME:
						strMSize = "82";
						break;
					case TransConst.COMMAND_MSGTYPE_GET_CAMERA_IMAGE:
					case TransConst.COMMAND_MSGTYPE_GET_CAMERA_EVENT:
						strMSize = "C7";
						break;
					case TransConst.COMMAND_MSGTYPE_SIFUPLOAD:
						strMSize = "9F";
						break;
					case TransConst.COMMAND_MSGTYPE_SIFDLOAD:
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_SOUND_LIST_GET:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_SCHEDULE_UPDATE:
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_SCHEDULE_DOWNLOAD:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_PNG_UPDATE:
						strMSize = "A0";
						break;
					case TransConst.COMMAND_MSGTYPE_PNG_DOWNLOAD:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_SECURITYUPDATE:
						// Four-digit sizes occur only for the security-update, CSR and
						// public-key-registration commands, the same three that take the two-byte
						// size field and the larger reserve.
						strMSize = "0120";
						break;
					case TransConst.COMMAND_MSGTYPE_MAILTEST:
						strMSize = "5E";
						break;
					case TransConst.COMMAND_MSGTYPE_CSRMAKE:
						strMSize = "0220";
						break;
					case TransConst.COMMAND_MSGTYPE_REGISTER:
						strMSize = "DF";
						break;
					case TransConst.COMMAND_MSGTYPE_GET_CAMERA_IMAGE_Ver2:
						strMSize = "F7";
						break;
					case TransConst.COMMAND_MSGTYPE_GET_CAMERA_EVENT_Ver2:
						strMSize = "F7";
						break;
					case TransConst.COMMAND_MSGTYPE_SETTING_UPDATEVer2:
						strMSize = "A4";
						break;
					case TransConst.COMMAND_MSGTYPE_SETTING_DLVer2:
						//'★nic画面・設定保存のみ
						strMSize = "5F";
						break;
					case TransConst.COMMAND_MSGTYPE_FTP_GETVer3:
						//'★nic画面・設定保存のみ
						strMSize = "62";
						break;
					case TransConst.COMMAND_MSGTYPE_SET_PUBKEY:
						strMSize = "02B6";
						break;
					case TransConst.COMMAND_MSGTYPE_DEL_PUBKEY:
						strMSize = "5E";
						break;
					default:
						SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "tstrMsgType=[" + tstrMsgType + "] NoMsgSize");
						break;
				}

				//本文サイズ
				//'IX系変更対応
				if (tstrMsgType == TransConst.COMMAND_MSGTYPE_SECURITYUPDATE || tstrMsgType == TransConst.COMMAND_MSGTYPE_CSRMAKE || tstrMsgType == TransConst.COMMAND_MSGTYPE_SET_PUBKEY)
				{
					ByteChange(TransConst.MESSAGESIZE_BODY_MSGSIZE_TWOBYTE, TransConst.MESSAGESTEP_BODY_MSGSIZE_TWOBYTE, strMSize, ref byteSendMsg);
				}
				else
				{
					ByteChange(TransConst.MESSAGESIZE_BODY_MSGSIZE, TransConst.MESSAGESTEP_BODY_MSGSIZE, strMSize, ref byteSendMsg);
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return byteSendMsg;
		}

		/// <summary>
		/// Turns a raw reply into string fields. Fields are appended to strConvert, separated by
		/// DELIMITER_LOGMGT_INFO, and split back into the returned array with the command at [0].
		/// ExecResult receives the command and, for TCP, also the result code and the 4-byte value
		/// at offset 4. A reply whose command does not match msgSendType yields just the command,
		/// with one extra empty field for WarningConfirm.
		/// </summary>
		public string[] ConversionReceiveMsg(Byte[] byteMsg, TransConst.MessageType msgSendType, string protocol_Type, ref string[] ExecResult)
		{
			string[] strResult = null;
			try
			{
				//受信データを受信型配列に格納するためのString
				string strConvert = string.Empty;
				//区切り文字
				string[] strDelimiter = new string[] { TransConst.DELIMITER_LOGMGT_INFO };
				string strBeforeConvert = BitConverter.ToString(byteMsg);
				// BitConverter.ToString gives upper-case hex pairs joined by dashes, so STR[i] is
				// byte i as two hex digits. For bytes 01 01 00 1A, STR is {"01","01","00","1A"}.
				string[] STR = strBeforeConvert.Split('-');
		
				//読み出し位置
				int iPoint = 0;
		
				//コマンド取得
				string strCommand = STR[0] + STR[1];
				// ExecResult must have at least three elements; both callers in this class pass
				// three.
				ExecResult[0] = strCommand;
				strConvert = strCommand;
				string strExecResult = string.Empty;

				//'TCPの場合の処理
				if (protocol_Type.Equals("TCP"))
				{
					//ホスト結果取得
					strExecResult = STR[2] + STR[3];
					// For TCP, bytes 2-3 are the result code, and bytes 4-7 form a big-endian
					// integer stored as ExecResult[2].
					ExecResult[1] = strExecResult;
					ExecResult[2] = StrIntChangeByte(4, byteMsg);

					//'#3at 購入契約　対象コマンドの場合、0000以外は処理を継続する
					if (!strExecResult.Equals(TransConst.ExecResultSuccess))
					{
						// A failure code returns a two-element array {code, localized text} at
						// once, skipping the type-specific parsing. MailSendTest with 0001
						// continues instead, so its detail value is still parsed. Any other
						// non-success code is only logged, and parsing continues.
						strResult = new string[2];
						//'0001：コマンド実行失敗、0002：認証失敗
						switch (strExecResult)
						{
							case TransConst.ExecResultFailure: //・0001：コマンド実行失敗
								if (msgSendType.Equals(TransConst.MessageType.MailSendTest)) //'★5/7本体作業
								{
									break;
								}
								strResult[0] = TransConst.ExecResultFailure;
								strResult[1] = SSConstLanguage.LanguageData.StExecResultFailure;
								return strResult;
							case TransConst.ExecResultIDPW: //・0002：認証失敗
								strResult[0] = TransConst.ExecResultIDPW;
								strResult[1] = SSConstLanguage.LanguageData.StCertificationFailure;
								return strResult;
							default:
								SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "ExecResult=[" + ExecResult[0] + ":" + ExecResult[1] + "]");
								break;
						}

					}
				}

				//'受信電文によって処理を分ける
				switch (msgSendType)
				{
					//端末検索
					case TransConst.MessageType.TermSearch:
						//'コマンド番号＝(0101)
						if (!strCommand.Equals("0101"))
						{
							break;
						}

						// TermSearch layout, by byte offset: MAC 2-7, address kind 8, address from
						// 9, mask from 25, title 29-53, model 54-55, code 56-128, assigned address
						// from 129, version 145-150, name 151-223 and number 224-227. The last
						// field ends exactly at the 228-byte datagram length.
						strConvert += TransConst.DELIMITER_LOGMGT_INFO;
						//'MACアドレス
						string strMAC =  StringChange(6, 2, STR);
						strMAC = StrChangeMAC(strMAC);
						strConvert = strConvert + strMAC + TransConst.DELIMITER_LOGMGT_INFO;


						//' IP アドレス種別
						string strIPFlag = StringChangePort(1, 8, STR);
						//' 端末状態
						strConvert = strConvert + StringChangePort(1, 8, STR) + TransConst.DELIMITER_LOGMGT_INFO;


						//' IP アドレス
						if ((strIPFlag.Equals("0")) || (strIPFlag.Equals("2"))) //' IPｖ４
						{
                            // Address kinds 0 and 2 are IPv4; 1, 3 and 4 are IPv6. Byte 8 is
                            // converted twice: once into strIPFlag and once as the appended field.
                            // Any other kind appends no address field, so later fields shift to
                            // lower indexes.
                            strConvert = strConvert + StringChangeIP(4, 9, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIPFlag.Equals("1")) || (strIPFlag.Equals("3")) || (strIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							// IPv6 reads 16 hex pairs from STR starting at byte 9 and groups them
							// into eight colon-separated blocks.
							strConvert = strConvert + StringChangeIPv6(16, 9, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}

						//' ネットマスク
						if ((strIPFlag.Equals("0")) || (strIPFlag.Equals("2"))) //' IPｖ４
						{
                            strConvert = strConvert + StringChangeIP(4, 25, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIPFlag.Equals("1")) || (strIPFlag.Equals("3")) || (strIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							// IPv6 replies carry no mask, so "00" stands in for it and the field
							// count matches the IPv4 case.
							strConvert += "00" + TransConst.DELIMITER_LOGMGT_INFO;
						}


						//' 機器タイトル（装置名）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 29, 25).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;


						//' 装置種別（型番）
						strConvert = strConvert + StringChangePort(2, 54, STR).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//' 機器コード（装置区分）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 56, 73).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;


						//' IPアドレス（割当先）
						if ((strIPFlag.Equals("0")) || (strIPFlag.Equals("2"))) //' IPｖ４
						{
                            strConvert = strConvert + StringChangeIP(4, 129, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIPFlag.Equals("1")) || (strIPFlag.Equals("3")) || (strIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							strConvert = strConvert + StringChangeIPv6(16, 129, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}


						//（バージョン）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 145, 6).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;


						//（機器名）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 151, 73).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//（管理番号）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 224, 4);
						break;
					//'IX-DA/IX-DV/IX-DM用の処理
					case TransConst.MessageType.TermSearch_NewIX:
						//'コマンド番号＝(0101)
						if (!strCommand.Equals("0101"))
						{
							break;
						}

						// TermSearch_NewIX follows the TermSearch offsets up to byte 144, then has
						// a 33-byte version (145-177), a 73-byte name (178-250) and a 4-byte
						// number (251-254), matching the 255-byte datagram.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'MACアドレス
						string strIXMAC = StringChange(6, 2, STR);
						strIXMAC = StrChangeMAC(strIXMAC);
						strConvert = strConvert + strIXMAC + TransConst.DELIMITER_LOGMGT_INFO;

						//' IP アドレス種別
						string strIXIPFlag = StringChangePort(1, 8, STR);
						//' 端末状態
						strConvert = strConvert + StringChangePort(1, 8, STR) + TransConst.DELIMITER_LOGMGT_INFO;


						//' IP アドレス
						if ((strIXIPFlag.Equals("0")) || (strIXIPFlag.Equals("2"))) //' IPｖ４
						{
                            strConvert = strConvert + StringChangeIP(4, 9, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIXIPFlag.Equals("1")) || (strIXIPFlag.Equals("3")) || (strIXIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							strConvert = strConvert + StringChangeIPv6(16, 9, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}

						//' ネットマスク
						if ((strIXIPFlag.Equals("0")) || (strIXIPFlag.Equals("2"))) //' IPｖ４
						{
                            strConvert = strConvert + StringChangeIP(4, 25, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIXIPFlag.Equals("1")) || (strIXIPFlag.Equals("3")) || (strIXIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							strConvert = strConvert + "00" + TransConst.DELIMITER_LOGMGT_INFO;
						}


						//' 機器タイトル（装置名）
						string strIXDevice = System.Text.Encoding.UTF8.GetString(byteMsg, 29, 25).Replace("\0", "");
						strConvert = strConvert + strIXDevice + TransConst.DELIMITER_LOGMGT_INFO;


						//' 装置種別（型番）
						strConvert = strConvert + StringChangePort(2, 54, STR).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//' 機器コード（装置区分）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 56, 73).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;


						//' IPアドレス（割当先）
						if ((strIXIPFlag.Equals("0")) || (strIXIPFlag.Equals("2"))) //' IPｖ４
						{
                            strConvert = strConvert + StringChangeIP(4, 129, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else if ((strIXIPFlag.Equals("1")) || (strIXIPFlag.Equals("3")) || (strIXIPFlag.Equals("4"))) //' IPｖ６ v3.0.4.5 DHCPにて追加
						{
							strConvert = strConvert + StringChangeIPv6(16, 129, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}

						//（バージョン）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 145, 33).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//（機器名）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 178, 73).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//（管理番号）
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 251, 4);

						//'IX-ASU対応
						if (!(TransConst.DeviceType_IX_EA == strIXDevice || TransConst.DeviceType_IX_DA == strIXDevice || TransConst.DeviceType_IX_BA == strIXDevice || TransConst.DeviceType_IX_MV7 == strIXDevice || TransConst.DeviceType_IX_RS == strIXDevice || TransConst.DeviceType_IX_DV == strIXDevice || TransConst.DeviceType_IX_SS_2G == strIXDevice))
						{
							// Only the device titles listed in the condition get the extra model
							// field; for all others the output ends after the number.
							break;
						}

						string strASUModel = string.Empty;
						switch (strIXIPFlag)
						{
							case "0": //・IPv4 自動
							case "2": //・IPv4 手動
								// The model is two bytes read as hex text, at byte 23 for IPv4
								// kinds or byte 27 for IPv6 kinds. It is passed through
								// SSCommon.TryParseInt32 and TryParseString and appended as one
								// more field.
								strASUModel = StringChange(2, 23, STR);
								break;
							case "1": //・IPv6 自動
							case "3": //・IPv6 手動
							case "4": //・IPv6 DHCP
								strASUModel = StringChange(2, 27, STR);
								break;
							default:
								break;
						}

						//'ASU型番情報の対応
						if (string.IsNullOrEmpty(strASUModel))
						{
							// An address kind outside 0-4 leaves the model empty, so no field is
							// added.
							break;
						}
						strASUModel = SSCommon.TryParseString(SSCommon.TryParseInt32(strASUModel));
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + strASUModel;
						break;

					//ネットワーク設定
					case TransConst.MessageType.NetworkSet:
						//'コマンド番号＝(0102)
						if (!strCommand.Equals("0102"))
						{
							break;
						}
						// NetworkSet output is {command, MAC}.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'MACアドレス
						string strMAC1 = StringChange(6, 2, STR);
						strMAC1 = StrChangeMAC(strMAC1);
						strConvert = strConvert + strMAC1+ TransConst.DELIMITER_LOGMGT_INFO;
						break;

					//FTPダウンロード開始要求
					case TransConst.MessageType.FtpGet:
						//'コマンド番号＝(0103)
						if (!strCommand.Equals("0103"))
						{
							break;
						}

						// FtpGet output: command, user name (bytes 8-51), password (52-95) and the
						// FTP server address from byte 96. The address is 4 bytes for IPv4 or 16
						// for IPv6, chosen by the system transmission setting rather than by the
						// reply.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'ユーザー名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'パスワード
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 52, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'FTPサーバーIP
						if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
						{
							strConvert = strConvert + StringChangeIP(4, 96, byteMsg);
						}
						else
						{
							strConvert = strConvert + StringChangeIPv6(16, 96, STR);
						}
						break;

					//'ログダウンロード終了通知
					case TransConst.MessageType.LogGet:
						//'コマンド番号＝(0105)
						if (!strCommand.Equals("0105"))
						{
							break;
						}

						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'・ログファイル名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");

						break;

					//デバイスファームウエアの展開・認証ファイルチェック処理確認
					case TransConst.MessageType.FirmwareUnzipConfirm:
						//'コマンド番号＝(0107)
						if (!strCommand.Equals("0107"))
						{
							break;
						}

						// Output is the command and the raw hex of bytes 8-9.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						strConvert = strConvert + STR[8] + STR[9];
						break;

					//デバイスFW更新受信確認応答
					case TransConst.MessageType.FirmwareUpdateConfirm:
						//'コマンド番号＝(0109)
						if (!strCommand.Equals("0109"))
						{
							break;
						}

						// Bytes 8-9 are read as one big-endian number in decimal, so 00 0C gives
						// "12".
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'処理結果コード
						strConvert = strConvert + StringChangePort(2, 8, STR);
						break;


					//機器設定データダウンロード
					case TransConst.MessageType.SettingDownload:
						//'コマンド番号＝(010B)
						if (!strCommand.Equals("010B"))
						{
							break;
						}

						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'設定データファイル名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");

						break;

					//ネットワークカメラ画像情報連携情報取得
					case TransConst.MessageType.NetworkCameraGet:
						//'コマンド番号＝(010D)
						if (!strCommand.Equals("010D"))
						{
							break;
						}

						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'・カメラＩＰアドレス
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");

						break;

					//'#3at 警戒通知
					case TransConst.MessageType.WarningConfirm:
						//'コマンド番号＝(010E)
						if (strCommand.Equals("010E"))
						{
							// Byte 8 equal to 01 means a list follows. Bytes 9-10 give the count,
							// and each entry is a 16-byte slot from byte 11, so slots start at 11,
							// 27, 43 and so on. IPv4 reads only the first 4 bytes of a slot. The
							// loop stops when a slot would run past the buffer. Any byte 8 other
							// than 01 appends "00".
							if (STR[8].Equals("01")) //'・警戒通知端末あり
							{
								int intErrCount = SSCommon.TryParseInt32(StringChangePort(2, 9, STR));
								strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + StringChangePort(2, 9, STR);

								if (intErrCount > 0)
								{
									int intPoint = 0;
									for (int i = 0; i < intErrCount; i++)
									{
										intPoint = 11 + (i * 16);
										if (intPoint + 16 > byteMsg.Length)
										{
											break;
										}
										//'IPアドレス
										if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
										{
											strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + StringChangeIP(4, intPoint, byteMsg);
										}
										else
										{
											strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + StringChangeIPv6(16, intPoint, STR);
										}
									}
								}
							}
							else
							{
								strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + "00";
							}
						}
						else
						{
							strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						}
						break;
					//カメラ制御
					case TransConst.MessageType.GetCameraImage:
					case TransConst.MessageType.GetCameraImageVer2://'VER3.0追加
						{
							//'コマンド番号＝(0111)
							if (!(strCommand.Equals("0111")) && !(strCommand.Equals("0127")))
							{
								break;
							}

							// Output: command, still-image name (bytes 8-135), moving-image name
							// (136-263), the count from byte 264, then one 65-byte entry per count
							// from 265, so the second entry starts at 330. Entries that would pass
							// the buffer end are dropped. Both image commands are accepted for
							// both message types.
							strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
							//'静止画像ファイル名
							strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 128).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;
							//'動的画像ファイル名
							strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 136, 128).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

							//'戻りデータ数
							int intGetDataCount = SSCommon.TryParseInt32(StringChangePort(1, 264, STR));
							strConvert = strConvert + StringChangePort(1, 264, STR);
							if (intGetDataCount <= 0)
							{
								break;
							}

							int intCurrent = 0;
							for (int i = 0; i < intGetDataCount; i += 1)
							{
								intCurrent = 265 + (i * 65);
								if (intCurrent + 65 > byteMsg.Length)
								{
									break;
								}
								strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + System.Text.Encoding.UTF8.GetString(byteMsg, intCurrent, 65).Replace("\0", "");
							}
							break;
						}

					case TransConst.MessageType.GetCameraEvent: //センサーイベント取得に対応追記
					case TransConst.MessageType.GetCameraEventVer2://'VER3.0追加
						{
							//'コマンド番号＝(0112)
							if (!(strCommand.Equals("0112")) && !(strCommand.Equals("0128")))
							{
								break;
							}

							//'戻りデータ数
							int intGetDataCount = SSCommon.TryParseInt32(StringChangePort(1, 8, STR));
							// Event output: command, the count from byte 8, then 256-byte entries
							// from byte 9 (9, 265, 521 and so on). Either event command is
							// accepted for both message types.
							strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + StringChangePort(1, 8, STR);
							if (intGetDataCount <= 0)
							{
								break;
							}

							int intCurrent = 0;
							for (int i = 0; i < intGetDataCount; i += 1)
							{
								intCurrent = 9 + (i * 256);
								if (intCurrent + 256 > byteMsg.Length)
								{
									break;
								}
								strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + System.Text.Encoding.UTF8.GetString(byteMsg, intCurrent, 256).Replace("\0", "");
							}

							break;
						}

					//・SIF DLOAD ACK
					case TransConst.MessageType.SIFDownLoad:
						//'コマンド番号＝(0114)
						if (!strCommand.Equals("0114"))
						{
							break;
						}

						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'ファイル名
						strConvert = strConvert+ System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");

						break;

					case TransConst.MessageType.NetworkSetVer2://'VER2-2ネットワーク設定リザルト追加
						{
							//'コマンド番号＝(0116)
							if (!strCommand.Equals("0116"))
							{
								break;
							}

							// Output: command, MAC, raw hex of byte 8, then address, mask and
							// gateway. The layout follows the IP version of the terminal in
							// SSCommon.g_TerminalNumber, not the reply. IPv4 reads 4-byte values
							// at 9, 25 and 29; IPv6 reads 16 bytes at 9 and 29 and puts "00" in
							// place of the mask.
							strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;

							//'・MAC
							string strMAClocalNum = StringChange(6, 2, STR);
							strMAClocalNum = StrChangeMAC(strMAClocalNum);
							strConvert = strConvert + strMAClocalNum + TransConst.DELIMITER_LOGMGT_INFO;

							//' IP アドレス種別
							strExecResult = STR[8];
							strConvert = strConvert + strExecResult + TransConst.DELIMITER_LOGMGT_INFO;

							//'自端末のIPバージョンを見て処理を切り分ける
							if (SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], TransConst.Item_Network_IP_Version).Equals(TransConst.IPVersion_V4))
							{
								//' IP アドレス
								strConvert = strConvert + StringChangeIP(4, 9, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;

								//' ネットマスク
								strConvert = strConvert + StringChangeIP(4, 25, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;

								//' IP アドレス ( デフォルトゲートウェイ )
								strConvert = strConvert + StringChangeIP(4, 29, byteMsg);
							}
							else
							{
								//' IP アドレス
								strConvert = strConvert + StringChangeIPv6(16, 9, STR) + TransConst.DELIMITER_LOGMGT_INFO;

								//' ネットマスク
								strConvert = strConvert + "00" + TransConst.DELIMITER_LOGMGT_INFO;

								//' IP アドレス ( デフォルトゲートウェイ )
								strConvert = strConvert + StringChangeIPv6(16, 29, STR);
							}

							break;
						}

					case TransConst.MessageType.SoundFileListDownload://'音声ファイルリスト取得要求
						{
							//'コマンド番号＝(0119)
							if (!strCommand.Equals("0119"))
							{
								break;
							}

							// Output: command, the 64-byte file name from byte 8, then the result
							// as a 16-bit value at byte 72. That value is read in host byte order
							// with BitConverter, unlike the big-endian helpers at the end of the
							// class.
							strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;

							//'ファイル名
							iPoint = 8;
							strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, iPoint, 64).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;


							//'結果
							iPoint += 64;
							//'Int16用
							short sBuf = BitConverter.ToInt16(byteMsg, iPoint);
							strConvert = strConvert + sBuf;
							break;
						}

					case TransConst.MessageType.PngDownload://'PNGファイルダウンロード開始要求
						//'コマンド番号＝(011D)
						if (!strCommand.Equals("011D"))
						{
							break;
						}

						// Output: command and three 64-byte file names from bytes 8, 72 and 136.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;

						//'散乱用
						iPoint = 8;
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, iPoint, 64).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'Displayイメージ用
						iPoint += 64;
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, iPoint, 64).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'地図用
						iPoint += 64;
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, iPoint, 64).Replace("\0", "");
						break;

					case TransConst.MessageType.MailSendTest:
						//'コマンド番号＝(011F)
						if (!strCommand.Equals("011F"))
						{
							break;
						}

						// A 0001 result reaches this point only for MailSendTest. It replaces the
						// command in element 0 with the result code, so callers see 0001 there.
						if (strExecResult.Equals("0001"))
						{
							strConvert = strExecResult;
						}

						//'★5/7手動作で存在するはず
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						// ShortChangeByte reads bytes 8-9 as a big-endian number, or returns -1 if
						// they cannot be read; SSCommon.ZeroFillFormat then formats it with the
						// argument 3.
						strConvert = strConvert + SSCommon.ZeroFillFormat(ShortChangeByte(8, byteMsg), 3);
						break;
					//・CSR作成応答
					case TransConst.MessageType.CsrCreate:
						//'コマンド番号＝(0120)
						if (!strCommand.Equals("0120"))
						{
							break;
						}

						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'CSRファイル名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");
						break;
					//・Ver2.0追加 FTPダウンロード応答Wi-Fi
					case TransConst.MessageType.FtpGetVer2:
						//'コマンド番号＝(0130)
						if (!strCommand.Equals("0130"))
						{
							break;
						}

						// Same fields as FtpGet, each followed by a delimiter, plus a 16-bit value
						// at byte 112 read in host byte order.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'ユーザー名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'パスワード
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 52, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'FTPサーバーIP
						if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
						{
							strConvert = strConvert + StringChangeIP(4, 96, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else
						{
							strConvert = strConvert + StringChangeIPv6(16, 96, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						//'・ファームウェアバージョン
						short sUnitVersion = BitConverter.ToInt16(byteMsg, 112);
						strConvert = strConvert + sUnitVersion;
						break;
					//・Ver2.0追加設定データダウンロード応答Wi-Fi
					case TransConst.MessageType.SettingUpdateVer2:
						//'コマンド番号＝(0131)
						if (!strCommand.Equals("0131"))
						{
							break;
						}

						// The transfer count at bytes 8-9, read in host byte order.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'転送処理件数
						short sRecordCount = BitConverter.ToInt16(byteMsg, 8);
						strConvert = strConvert + sRecordCount;
						break;
					//・Ver2.0追加機器設定データアップロード応答Wi-Fi
					case TransConst.MessageType.SettingDownloadVer2:
						//'コマンド番号＝(0132)
						if (!strCommand.Equals("0132"))
						{
							break;
						}

						// File name at bytes 8-71, then the count at 72-73 in host byte order.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'設定データファイル名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 64).Replace("\0", "");
						//'転送処理件数
						short sTransCount = BitConverter.ToInt16(byteMsg, 72);
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO + sTransCount;
						break;

					//・Ver2.0追加 FTPダウンロード応答
					case TransConst.MessageType.FtpGetVer3: //'★nic画面・設定保存のみ
						//'コマンド番号＝(0133)
						if (!strCommand.Equals("0133"))
						{
							break;
						}

						// Same fields as FtpGet, then bytes 112-115 appended as eight hex digits
						// without conversion.
						strConvert = strConvert + TransConst.DELIMITER_LOGMGT_INFO;
						//'ユーザー名
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 8, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'パスワード
						strConvert = strConvert + System.Text.Encoding.UTF8.GetString(byteMsg, 52, 44).Replace("\0", "") + TransConst.DELIMITER_LOGMGT_INFO;

						//'FTPサーバーIP
						if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
						{
							strConvert = strConvert + StringChangeIP(4, 96, byteMsg) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						else
						{
							strConvert = strConvert + StringChangeIPv6(16, 96, STR) + TransConst.DELIMITER_LOGMGT_INFO;
						}
						//'・ファームウェアバージョン
						string strFirmVersion = StringChange(4, 112, STR);
						strConvert = strConvert + strFirmVersion;
						break;
					//以下は処理なし
					case TransConst.MessageType.FirmwareUnzip:
						// These types are not parsed beyond the header, so the output is the
						// command alone.
						break;
					case TransConst.MessageType.FirmwareUpdate:
						break;
					case TransConst.MessageType.SettingUpdate:
						break;
					case TransConst.MessageType.SettingDownloadFix:
						break;
					case TransConst.MessageType.Initialize:
						break;
					case TransConst.MessageType.SetTime:
						break;
					case TransConst.MessageType.SIFUpLoad:
						break;
					case TransConst.MessageType.FailureTerminalChange:
						break;
					case TransConst.MessageType.OnlyHeader:
						break;
					case TransConst.MessageType.ScheduleUpdate://'タイムスケジュールアップロード
						break;
					case TransConst.MessageType.ScheduleDownload://'タイムスケジュールダウンロード
						break;
					case TransConst.MessageType.PngUpload://'PNGファイルアップロード
						break;
					case TransConst.MessageType.SecurityUpdate://・暗号化通信設定
						break;
					case TransConst.MessageType.CertificateUpLoad://・証明書登録依頼
						break;

					default:
						// Any type not listed is logged and likewise returns only the command.
						SSCommon.WriteLog("Debug::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "msgSendType=[" + msgSendType + "] Nothing");
						break;
				}

				// Splits on the same delimiter used to join and keeps empty entries, so field
				// positions stay fixed even when a value is empty.
				strResult = strConvert.Split(strDelimiter, StringSplitOptions.None);
				if (protocol_Type.Equals("UDP"))
				{
					// UDP results are logged here; TCP results are logged by IsSendRecieveTcpMsg
					// with the password masked.
					SSCommon.WriteLog(strResult, "Commu::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "ResultString::");
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				// Parse errors, such as an index past the end of a short reply, are logged and
				// rethrown to the caller.
				throw;
			}

			return strResult;
		}
		/// <summary>
		/// バイトコードを文字列に変換
		/// </summary>
		/// <param name="iSize">バイトコードサイズ</param>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static string StringChange(int iSize, int iStep, string[] byteChangeDate)
		{
			// Concatenates iSize hex pairs from STR starting at index iStep; iSize 6 at index 2
			// gives the twelve hex digits of a MAC. An index past the end is logged, and the
			// digits gathered so far are returned.
			string strConvert = string.Empty;

			try
			{
				for (int i = 0; i < iSize; i++)
				{
					strConvert += byteChangeDate[iStep++].ToString();
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return strConvert;
		}
        /// <summary>
        /// バイトコードを文字列に変換IP
        /// </summary>
        /// <param name="iSize">バイトコードサイズ</param>
        /// <param name="iStep">抜き出し開始地点</param>
        /// <param name="byteChangeDate">文字列バイト配列</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string StringChangeIP(int iSize, int iStep, byte[] byteChangeDate)
        {
            string strConvert = string.Empty;

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strConvert += byteChangeDate[iStep++].ToString();
                    if (i < iSize - 1)
                    {
                        strConvert += ".";
                    }
                }
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
            }

            return strConvert;
        }
        /// <summary>
        /// バイトコードを文字列に変換IPv6
        /// </summary>
        /// <param name="iSize">バイトコードサイズ</param>
        /// <param name="iStep">抜き出し開始地点</param>
        /// <param name="strChangeDate">文字列データ</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string StringChangeIPv6(int iSize, int iStep, string[] strChangeDate)
        {
            // Joins 16 hex pairs into 32 digits and splits them into eight 4-digit groups, keeping
            // leading zeros and never shortening runs of zeros. Fewer than 32 digits makes
            // Substring throw; the exception is logged and the ungrouped digits are returned.
            string strConvert = string.Empty;

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strConvert += strChangeDate[iStep++].ToString();
                }

                //'IPｖ6端末IPにコロン設定
                strConvert = String.Format("{0}:{1}:{2}:{3}:{4}:{5}:{6}:{7}", strConvert.Substring(0, 4), strConvert.Substring(4, 4), strConvert.Substring(8, 4), strConvert.Substring(12, 4),
                    strConvert.Substring(16, 4), strConvert.Substring(20, 4), strConvert.Substring(24, 4), strConvert.Substring(28, 4));
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
            }

            return strConvert;
        }
        /// <summary>
        /// バイトコードを文字列に変換ポート番号作成
        /// </summary>
        /// <param name="iSize">バイトコードサイズ</param>
        /// <param name="iStep">抜き出し開始地点</param>
        /// <param name="byteChangeDate">文字列バイト配列</param>
        /// <returns></returns>
        /// <remarks></remarks>
        public static string StringChangePort(int iSize, int iStep, string[] byteChangeDate)
        {
            // Concatenates hex pairs and converts them from base 16 to a decimal string, so "1F"
            // and "90" give "8080". On failure the unconverted hex text is returned.
            string strConvert = string.Empty;

            try
            {
                for (int i = 0; i < iSize; i++)
                {
                    strConvert += Convert.ToString(byteChangeDate[iStep++]);
                }

                strConvert = Convert.ToInt32(strConvert, 16).ToString();
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
            }

            return strConvert;
        }
        /// <summary>
        /// バイトコードを文字列に変換MAC
        /// </summary>
        /// <param name="strMac">バイトコードサイズ</param>
        /// <returns></returns>
        public static string StrChangeMAC(string strMac)
		{
			// Puts a colon after every two characters of a 12-digit hex string. Shorter input
			// makes Substring throw, and an empty string is returned.
			string strConvert = string.Empty;

			try
			{
				strConvert = string.Format("{0}:{1}:{2}:{3}:{4}:{5}", strMac.Substring(0, 2), strMac.Substring(2, 2), strMac.Substring(4, 2),
					strMac.Substring(6, 2), strMac.Substring(8, 2), strMac.Substring(10, 2));
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return strConvert;
		}
		/// <summary>
		/// バイトコードを文字列に変換4バイト
		/// </summary>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static string StrIntChangeByte(int iStep, byte[] byteChangeDate)
		{
			// Reads 4 bytes at iStep as a big-endian signed integer and returns it as decimal
			// text; bytes 00 00 01 00 give "256". If fewer than 4 bytes are available, it returns
			// an empty string.
			string strConvert = string.Empty;

			try
			{
				byte[] int32 = new byte[4];
				Array.Copy(byteChangeDate, iStep, int32, 0, 4);

				if (BitConverter.IsLittleEndian)
				{
					strConvert = BitConverter.ToInt32(Enumerable.Reverse(int32).ToArray(), 0).ToString();
				}
				else
				{
					strConvert = BitConverter.ToInt32(int32, 0).ToString();
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return strConvert;
		}
		/// <summary>
		/// バイトコードを文字列に変換2バイト
		/// </summary>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static string StrShortChangeByte(int iStep, byte[] byteChangeDate)
		{
			// Reads 2 bytes at iStep as a big-endian signed short; FF FE gives "-2", and missing
			// bytes give an empty string.
			string strConvert = string.Empty;

			try
			{
				byte[] int16 = new byte[2];
				Array.Copy(byteChangeDate, iStep, int16, 0, 2);

				if (BitConverter.IsLittleEndian)
				{
					strConvert = BitConverter.ToInt16(Enumerable.Reverse(int16).ToArray(), 0).ToString();
				}
				else
				{
					strConvert = BitConverter.ToInt16(int16, 0).ToString();
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return strConvert;
		}
		/// <summary>
		/// バイトコードを文字に変換
		/// </summary>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static short ShortChangeByte(int iStep, byte[] byteChangeDate)
		{
			//初期値
			short sConvert = -1;

			// Big-endian 16-bit read that returns -1 when the bytes are not there. A reply holding
			// FF FF also yields -1, so the two cases cannot be told apart.
			try
			{
				byte[] int16 = new byte[2];
				Array.Copy(byteChangeDate, iStep, int16, 0, 2);

				if (BitConverter.IsLittleEndian)
				{
					sConvert = BitConverter.ToInt16(Enumerable.Reverse(int16).ToArray(), 0);
				}
				else
				{
					sConvert = BitConverter.ToInt16(int16, 0);
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return sConvert;
		}
		/// <summary>
		/// バイトコードを整数に変換
		/// </summary>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static int Int32ChangeByte(int iStep, byte[] byteChangeDate)
		{
			//初期値
			int iConvert = -1;

			// Big-endian 32-bit read that returns -1 when fewer than 4 bytes are available.
			try
			{
				byte[] int32 = new byte[4];
				Array.Copy(byteChangeDate, iStep, int32, 0, 4);

				if (BitConverter.IsLittleEndian)
				{
					iConvert = BitConverter.ToInt32(Enumerable.Reverse(int32).ToArray(), 0);
				}
				else
				{
					iConvert = BitConverter.ToInt32(int32, 0);
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception:::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return iConvert;
		}
		/// <summary>
		/// バイトコードを文字に変換 uint
		/// </summary>
		/// <param name="iStep">抜き出し開始地点</param>
		/// <param name="byteChangeDate">文字列バイト配列</param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static uint UInt32ChangeByte(int iStep, byte[] byteChangeDate)
		{
			// Unlike the signed readers, a failure is rethrown rather than turned into a sentinel
			// value.
			uint iConvert;

			try
			{
				byte[] int32 = new byte[4];
				Array.Copy(byteChangeDate, iStep, int32, 0, 4);

				if (BitConverter.IsLittleEndian)
				{
					iConvert = BitConverter.ToUInt32(Enumerable.Reverse(int32).ToArray(), 0);
				}
				else
				{
					iConvert = BitConverter.ToUInt32(int32, 0);
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception:::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				throw;
			}

			return iConvert;
		}
		/// <summary>
		/// バイト配列設定 int
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] Int32ToBytes(int value)
		{
			// Big-endian encoding on any host, so 258 gives 00 00 01 02.
			if (BitConverter.IsLittleEndian)
			{
				return Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
			}
			else
			{
				return BitConverter.GetBytes(value);
			}
		}
		/// <summary>
		/// バイト配列設定 uint
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] UInt32ToBytes(uint value)
		{
			if (BitConverter.IsLittleEndian)
			{
				return Enumerable.Reverse(BitConverter.GetBytes(value)).ToArray();
			}
			else
			{
				return BitConverter.GetBytes(value);
			}
		}
		/// <summary>
		/// バイト配列設定 string
		/// </summary>
		/// <param name="value"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public static byte[] StringToBytes(string value)
		{
			return System.Text.Encoding.UTF8.GetBytes(value);
		}
		/// <summary>
		/// 送信データをデバッグ用データに変更
		/// </summary>
		/// <param name="byteChangeData">送信データ</param>
		/// <returns></returns>
		public static string SendMsgDebug(byte[] byteChangeData)
		{
			// Builds a log line from a request header: command hex from bytes 0-1, the encoded ID
			// from bytes 2-45 with NULs removed, a fixed mask for the password, and the big-endian
			// integer at bytes 90-93. Messages shorter than 46 bytes stop partway and return what
			// was built; from 46 to 93 bytes the last bracket is empty.
			string strConvert = string.Empty;
			byte[] cmd = new byte[2];
			try
			{
				Array.Copy(byteChangeData, cmd, 2);
				strConvert = "[" + BitConverter.ToString(cmd, 0, 2) + "]";//CMD取得

				strConvert = strConvert.Replace("-", "");
				strConvert = strConvert + "[" + System.Text.Encoding.UTF8.GetString(byteChangeData, 2, 44).Replace("\0", "") + "]";
				//パスワードはログに出力しない
				strConvert = strConvert + "[****]";
				strConvert = strConvert + "[" + StrIntChangeByte(90, byteChangeData) + "]";
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
			}

			return strConvert;
		}
		/// <summary>
		/// SIFダウンロード処理
		/// </summary>
		/// <param name="strNum">端末番号</param>
		/// <param name="strKeyName">機種名</param>
		/// <param name="strKind">SIFファイルタイプ
		/// 01:パラメータ
		/// 02:通信設定情報</param>
		/// <param name="strlocalPath">ローカルのパス(保存先)</param>
		/// <param name="iThreadMax"></param>
		/// <param name="isNoPrivateKeyFileError">False:秘密鍵が存在しない場合にエラーFormで通知済
		/// True:上記以外
		/// </param>
		/// <param name="strIPadd"></param>
		/// <param name="strInputID"></param>
		/// <param name="strInputPW"></param>
		/// <returns>True:ダウンロード成功
		/// False:ダウンロード失敗</returns>
		public bool SIFDownLoad(string strNum, string strKeyName, string strKind, string strlocalPath, int iThreadMax, ref bool isNoPrivateKeyFileError,
			string strIPadd = null, string strInputID = null, string strInputPW = null)
		{
			//返り値
			bool resultNetwork = false;

			// Downloads a SIF file in three steps: a download request whose reply names the file,
			// an FTP download of that file to strlocalPath, and a download-complete notice naming
			// the file. A failed TCP step is rebuilt and resent once when SSCommon.SetAdminIdPw
			// returns true; a success caches the credentials through SSCommon.SetTcpMsgIdPw. The
			// result is that of the last step reached.
			try
			{
				byte[] byteSendMsg = null;
				string strUsrname = string.Empty;
				string strPassname = string.Empty;
					
				string strOldUnitName = string.Empty;
				string strOldVer = string.Empty;

				bool isNotPrivateKeyFile_Communication = false;

				//strIPaddがnullの場合は、データベース情報を元にIPアドレスを取得する
				TerminalBaseDataList TBdata = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;

				//・コマンド作成
				byteSendMsg = CreateSIFDownLoadMsg(strNum, strKind, strInputID, strInputPW);

				string[] exResult = null;

				//もしstrIPaddに何も入ってなかったら
				if (string.IsNullOrEmpty(strIPadd) && TBdata != null)
				{
					// Without a given address, the terminal's stored IPv4 or IPv6 address is used,
					// according to the system transmission setting. If there is neither an address
					// nor a known terminal, IsSendRecieveTcpMsgRetry returns false at once.
					if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
					{
						strIPadd = SSCommon.TBDataListRead(TBdata, TransConst.Item_IPv4_SrcAdd);
					}
					else if (MainDataList.SystemData.Transmission.Equals("IPv6")) //' IPｖ６
					{
						strIPadd = SSCommon.TBDataListRead(TBdata, TransConst.Item_IPv6_SrcAdd);
					}
				}

				//'RetryCount回TCP通信ができなかった場合TCPエラー
				resultNetwork = IsSendRecieveTcpMsgRetry(strIPadd, byteSendMsg, TransConst.MessageType.SIFDownLoad, TransConst.COMMAND_MSGTYPE_SIFDLOAD_Response, ref exResult, null);

				if (resultNetwork)
				{
					SSCommon.SetTcpMsgIdPw(TBdata);
				}
				//'#3.1Patch誤通報修正 通信失敗時に再通信する対応が誰かの作業で漏れていたのが判明して追加
				else
				{
					if (TBdata != null && SSCommon.SetAdminIdPw(TBdata, strNum, ref exResult))
					{
						// The message is built again because CreateRequestHeader reads the
						// credentials when it runs. Only a rebuilt message picks up credentials
						// that changed after the first build.
						byteSendMsg = CreateSIFDownLoadMsg(strNum, strKind, strInputID, strInputPW);
						//'RetryCount回TCP通信ができなかった場合TCPエラー
						resultNetwork = IsSendRecieveTcpMsgRetry(strIPadd, byteSendMsg, TransConst.MessageType.SIFDownLoad, TransConst.COMMAND_MSGTYPE_SIFDLOAD_Response, ref exResult, null);
					}

					//再通信時のみチェック
					if (resultNetwork == false)
					{
						return resultNetwork;
					}
				}

				//・ファイル名
				strOldUnitName = exResult[1];
				if (strOldUnitName.IndexOf('\0') > 0)
				{
					strOldUnitName = strOldUnitName.Substring(0, strOldUnitName.IndexOf('\0'));
				}

				//'・パラメタ:MT_SETTINGTERMINAL 通信設定情報:MT_COMMNICATIONSETTING
				FTPCommon FTPc = new FTPCommon();
				//'セキュリティ追加
				IXFileTransfer.FileKind eFileKind;
				// strKind "02" selects the communication-settings file kind; every other value,
				// including "01", selects the parameter file kind.
				if (strKind == "02")
				{
					eFileKind = IXFileTransfer.FileKind.SifCommunicatingSettingFile;
				}
				else
				{
					eFileKind = IXFileTransfer.FileKind.SifParameterSettingFile;
				}

				//'FTP通信
				resultNetwork = FTPc.DownloadFileFTP(strOldUnitName, strlocalPath, strNum, strKeyName, strInputID, strInputPW, ref strUsrname, ref strPassname, ref strOldVer,
					strIPadd, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, eFileKind);

				if (resultNetwork == false)
				{
					return resultNetwork;
				}

				//'・設定データダウンロード終了通知
				byteSendMsg = CreateSettingDlFixMsg(strNum, strOldUnitName, strInputID, strInputPW);
				//'RetryCount回TCP通信ができなかった場合TCPエラー
				resultNetwork = IsSendRecieveTcpMsgRetry(strIPadd, byteSendMsg, TransConst.MessageType.SettingDownloadFix, TransConst.COMMAND_MSGTYPE_SETTING_DL_FIX_Response, ref exResult, null);

				if (resultNetwork)
				{
					SSCommon.SetTcpMsgIdPw(TBdata);
				}
				//'#3.1Patch誤通報修正 通信失敗時に再通信する対応が誰かの作業で漏れていたのが判明して追加
				else
				{
					if (TBdata != null && SSCommon.SetAdminIdPw(TBdata, strNum, ref exResult))
					{
						byteSendMsg = CreateSettingDlFixMsg(strNum, strOldUnitName, strInputID, strInputPW);

						//'RetryCount回TCP通信ができなかった場合TCPエラー
						resultNetwork = IsSendRecieveTcpMsgRetry(strIPadd, byteSendMsg, TransConst.MessageType.SettingDownloadFix, TransConst.COMMAND_MSGTYPE_SETTING_DL_FIX_Response, ref exResult, null);
					}
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return resultNetwork;
		}
		/// <summary>
		/// SIFのアップロード処理
		/// </summary>
		/// <param name="strNum">端末番号</param>
		/// <param name="strKind">SIFファイルタイプ
		/// 01:パラメータ
		/// 02:通信設定情報</param>
		/// <param name="strlocalPath">SIFファイルパス(「上書き保存」「名前を付けて保存」で選ばれたファイルパス)</param>
		/// <param name="iThreadMax"></param>
		/// <param name="isNoPrivateKeyFileError">False:秘密鍵が存在しない場合にエラーFormで通知済
		/// True:上記以外
		/// </param>
		/// <returns>True:アップロード成功
		/// False:アップロード失敗</returns>
		public bool SIFUpLoad(string strNum, string strKind, string strlocalPath, int iThreadMax, ref bool isNoPrivateKeyFileError)
		{
			//返り値
			bool resultNetwork = false;
			// Uploads a local SIF file: first the FTP upload, then a SIF upload notice naming the
			// file, with one credential-refresh resend as in SIFDownLoad. The terminal must be
			// registered. Its address comes from its record according to the system transmission
			// setting, and strKind "02" selects the communication-settings kind, anything else the
			// parameter kind.
			try
			{
				if (string.IsNullOrEmpty(strlocalPath))
				{
					SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + ":: strlocalPath=[" + strlocalPath + "] Nothing");
					return resultNetwork;
				}

				//IPアドレス
				string strIPaddress = string.Empty;
				//'セキュリティ対応時は、false
				bool isNotPrivateKeyFile_Communication = false;
				

				TerminalBaseDataList tbName = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;
				if (tbName == null)
				{
					return resultNetwork;
				}

				//IPアドレスを取得する
				if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
				{
					strIPaddress = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv4_SrcAdd);
				}
				else if (MainDataList.SystemData.Transmission.Equals("IPv6")) //' IPｖ６
				{
					strIPaddress = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv6_SrcAdd);
				}

				string sDevType = SSCommon.TBDataListRead(tbName, TransConst.Item_DeviceType);
				string strKeyName = MainDataList.DeviceTypes[sDevType].KeyName;

				//'FilePath→FileNameに変更
				string strFileName = Path.GetFileName(strlocalPath);
				string strFilePath = Path.GetDirectoryName(strlocalPath);

				string strUsrname = string.Empty;
				string strPassname = string.Empty;
				string strVersion = string.Empty;
				//'FTPクラスをインスタンス化
				FTPCommon FTPc = new FTPCommon();

				//'セキュリティ追加
				IXFileTransfer.FileKind eFileKind = IXFileTransfer.FileKind.SifParameterSettingFile;
				//'strKind = 1：パラメータ 2：通信設定情報
				//'★セキュリティ
				if (strKind == "02")
				{
					eFileKind = IXFileTransfer.FileKind.SifCommunicatingSettingFile;
				}

				//'FTPアップロード
				resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strKeyName, ref strUsrname, ref strPassname, ref strVersion, strIPaddress, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, eFileKind);

				if (resultNetwork == false)
				{
					return resultNetwork;
				}

				// UploadFileFTP takes strFileName by reference, and the notice uses whatever name
				// it left there.
				byte[] byteSendMsg = CreateSIFUpLoadMsg(strNum, strKind, strFileName);

				string[] exResult = null;
				//'RetryCount回TCP通信ができなかった場合TCPエラー
				resultNetwork = IsSendRecieveTcpMsgRetry(strIPaddress, byteSendMsg, TransConst.MessageType.SIFUpLoad, TransConst.COMMAND_MSGTYPE_SIFUPLOAD_Response, ref exResult, null);

				//'#3at★nicでのセキュリティ対策時にはpwコードのみ置き換えて再通信する
				if (resultNetwork)
				{
					SSCommon.SetTcpMsgIdPw(tbName);
				}
				else
				{
					if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
					{
						byteSendMsg = CreateSIFUpLoadMsg(strNum, strKind, strFileName);

						//'RetryCount回TCP通信ができなかった場合TCPエラー
						resultNetwork = IsSendRecieveTcpMsgRetry(strIPaddress, byteSendMsg, TransConst.MessageType.SIFUpLoad, TransConst.COMMAND_MSGTYPE_SIFUPLOAD_Response, ref exResult, null);
					}
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return resultNetwork;

		}
		/// <summary>
		/// HTTPSセキュリティ情報の更新処理
		/// </summary>
		/// <param name="strNum"></param>
		/// <param name="strOption"></param>
		/// <param name="strSrv"></param>
		/// <param name="strCa"></param>
		/// <param name="iThreadMax"></param>
		/// <param name="isNoPrivateKeyFileError">False:秘密鍵が存在しない場合にエラーFormで通知済
		/// True:上記以外
		/// </param>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool HTTPSSecurityUpdate(string strNum, string strOption, string strSrv, string strCa, int iThreadMax, ref bool isNoPrivateKeyFileError) //'VER2.0追加
		{
			//返り値
			bool resultNetwork = false;
			// With strOption "01", it uploads the server certificate (required; an empty strSrv
			// returns false) and, optionally, the CA certificate. It then sends a
			// certificate-registration request with sParam 1 for the server certificate only or 2
			// when the CA certificate is added. Any other option sends the request at once, with
			// sParam 0 and empty names. The registration gets the same one-time credential-refresh
			// resend as the SIF methods.
			try
			{
				//'・ファイル名
				string strSrvName = string.Empty;
				string strCaName = string.Empty;
				string strFileName = string.Empty;
				string strFilePath = string.Empty;
				//IPアドレス
				string sIpadd = string.Empty;

				string strUsername = string.Empty;
				string strPassname = string.Empty;
				string strVersion = string.Empty;
				//'★セキュリティ
				bool isNotPrivateKeyFile_Communication = false;
				//'2014/07/11 アップロードファイル比較UP時の不効率エラーにより2回送信時の調整
				short sParam = 0;

				TerminalBaseDataList tbName = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;
				if (tbName == null)
				{
					return resultNetwork;
				}

				//IPアドレスを取得する
				if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
				{
					sIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv4_SrcAdd);
				}
				else if (MainDataList.SystemData.Transmission.Equals("IPv6")) //' IPｖ６
				{
					sIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv6_SrcAdd);
				}

				string strDevType = tbName.TerminalData[TransConst.Item_DeviceType];
				string strKeyName = MainDataList.DeviceTypes[strDevType].KeyName;
				FTPCommon FTPc = new FTPCommon();

				//'設定可能時のみパラメータの中身を書く・★FTP処理のためのファイルパスの分解追加
				if (strOption.Equals("01"))
				{
					if (!string.IsNullOrEmpty(strSrv)) //'サーバー証明書を取得
					{
						strFileName = Path.GetFileName(strSrv);
						strFilePath = Path.GetDirectoryName(strSrv);

						//'端末証明書チェック
						resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strKeyName, ref strUsername, ref strPassname, ref strVersion,
							sIpadd, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.ServerCertificate);

						if (resultNetwork == false)
						{
							return resultNetwork;
						}

						// The registered name is the one UploadFileFTP left in strFileName through
						// its reference parameter.
						strSrvName = strFileName;

						//'CA証明書チェック
						if (!string.IsNullOrEmpty(strCa))
						{
							strFilePath = Path.GetDirectoryName(strCa);
							strFileName = Path.GetFileName(strCa);

							//'端末証明書チェック
							resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strKeyName, ref strUsername, ref strPassname, ref strVersion, sIpadd, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.CACertificate);

							if (resultNetwork == false)
							{
								return resultNetwork;
							}

							strCaName = strFileName;
							sParam = 2;
						}
						else
						{
							sParam = 1;
						}
					}
					else
					{
						return resultNetwork;
					}
				}

				//2013/07/11 アップロードファイル比較UP時の不効率エラーにより2回送信時の調整
				byte[] byteSendMsg = createCertificateRegistMsg(strNum, sParam, strSrvName, strCaName);
				string[] exResult = null;

				//'RetryCount回TCP通信ができなかった場合TCPエラー
				resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.CertificateUpLoad, TransConst.COMMAND_MSGTYPE_CERTIFICATEREG_Response, ref exResult, null);

				if (resultNetwork)
				{
					SSCommon.SetTcpMsgIdPw(tbName);
				}
				//'#3.1Patch誤通報修正 通信失敗時に再通信する対応が誰かの作業で漏れていたのが判明して追加
				else
				{
					if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
					{
						byteSendMsg = createCertificateRegistMsg(strNum, sParam, strSrvName, strCaName);

						//'RetryCount回TCP通信ができなかった場合TCPエラー
						resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.CertificateUpLoad, TransConst.COMMAND_MSGTYPE_CERTIFICATEREG_Response, ref exResult, null);
					}
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return resultNetwork;
		}
		/// <summary>
		/// IEEEセキュリティ情報の更新処理
		/// </summary>
		/// <param name="strNum"></param>
		/// <param name="strOption"></param>
		/// <param name="strCa"></param>
		/// <param name="strCli"></param>
		/// <param name="strKey"></param>
		/// <param name="iThreadMax"></param>
		/// <param name="isNoPrivateKeyFileError">False:秘密鍵が存在しない場合にエラーFormで通知済
		/// True:上記以外
		/// </param>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool IEEESecurityUpdate(string strNum, string strOption, string strCa, string strCli, string strKey, int iThreadMax, ref bool isNoPrivateKeyFileError) //VER2.0追加
		{
			//返り値
			bool resultNetwork = false;
			// With strOption "01", it uploads each supplied file and builds sParam as a bit set:
			// CA 1, client 2, key 4, so all three give 7 and client plus key give 6. An upload
			// failure returns false before any request is sent. Otherwise it sends three requests
			// with sParam 1, 2 and 4, stopping at the first that still fails after the
			// credential-refresh resend.
			try
			{
				//'ファイル名
				string strCaName = string.Empty;
				string strCliName = string.Empty;
				string strKeyName = string.Empty;
				string strFileName = string.Empty;
				string strFilePath = string.Empty;
				string strUsrname = string.Empty;
				string strPassname = string.Empty;
				string strVersion = string.Empty;
				//IPアドレス
				string sIpadd = string.Empty;
				//'★セキュリティ
				bool isNotPrivateKeyFile_Communication = false;
				//'2014/07/11 アップロードファイル比較UP時の不効率エラーにより2回送信時の調整
				short sParam = 0;

				FTPCommon FTPc = new FTPCommon();

				TerminalBaseDataList tbName = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;
				if (tbName == null)
				{
					return resultNetwork;
				}

				//IPアドレスを取得する
				if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
				{
					sIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv4_SrcAdd);
				}
				else if (MainDataList.SystemData.Transmission.Equals("IPv6")) //' IPｖ６
				{
					sIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv6_SrcAdd);
				}

				//'機種名取得
				string strDevType = tbName.TerminalData[TransConst.Item_DeviceType];
				string strClastr = MainDataList.DeviceTypes[strDevType].KeyName;

				//'設定可能時のみパラメータの中身を書く
				if (strOption.Equals("01"))
				{
					if (!string.IsNullOrEmpty(strCa))
					{
						strFileName = Path.GetFileName(strCa);
						strFilePath = Path.GetDirectoryName(strCa);

						//'端末証明書チェック
						resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strClastr, ref strUsrname, ref strPassname, ref strVersion, sIpadd,
							isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.CACertificate);

						if (resultNetwork == false)
						{
							return resultNetwork;
						}

						strCaName = strFileName;
						// The CA upload runs first, so assigning 1 here is the same as setting bit
						// 1 on the zero start value.
						sParam = 1;
					}

					if (!string.IsNullOrEmpty(strCli))
					{
						strFileName = Path.GetFileName(strCli);
						strFilePath = Path.GetDirectoryName(strCli);

						//'端末証明書チェック
						resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strClastr, ref strUsrname, ref strPassname, ref strVersion,
							sIpadd, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);

						if (resultNetwork == false)
						{
							return resultNetwork;
						}

						strCliName = strFileName;
						sParam |= 2;
					}

					if (!string.IsNullOrEmpty(strKey))
					{
						strFileName = Path.GetFileName(strKey);
						strFilePath = Path.GetDirectoryName(strKey);

						//'端末証明書チェック
						resultNetwork = FTPc.UploadFileFTP(strFilePath, ref strFileName, strNum, strClastr, ref strUsrname, ref strPassname, ref strVersion,
							sIpadd, isNotPrivateKeyFile_Communication, iThreadMax, ref isNoPrivateKeyFileError, IXFileTransfer.FileKind.None);

						if (resultNetwork == false)
						{
							return resultNetwork;
						}

						strKeyName = strFileName;
						sParam |= 4;
					}

					//'★5/7本体作業
					//'2014/07/11 アップロードファイル比較UP時の不効率エラーにより2回送信時の合わせ込み
					byte[] byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);
					string[] exResult = null;

					//'RetryCount回TCP通信ができなかった場合TCPエラー
					resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);

					//'#3at★nicでのセキュリティ対策時にはpwコードのみ置き換えて再通信する
					//'通信成功した場合、TCPメッセージでIDとパスワードを保存して対策する貼りつけする
					if (resultNetwork)
					{
						SSCommon.SetTcpMsgIdPw(tbName);
					}
					else
					{
						if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
						{
							byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);

							//'RetryCount回TCP通信ができなかった場合TCPエラー
							resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
						}
					}
				}
				else //'設定内容削除時
				{
					string[] exResult = null;
					// Each of the three requests is built anew because sParam differs, and
					// exResult is reset to null before each of the later requests. The method's
					// result is that of the last request sent.
					sParam = 1;
					//'★5/7 本体作業
					byte[] byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);

					//'RetryCount回TCP通信ができなかった場合TCPエラー
					resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);

					//'通信成功した場合、TCPメッセージでIDとパスワードを保存する張りつけする
					if (resultNetwork)
					{
						SSCommon.SetTcpMsgIdPw(tbName);
					}
					else //'★nic対応
					{
						if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
						{
							byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);

							//'RetryCount回TCP通信ができなかった場合TCPエラー
							resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
						}

						//'再通信時のみチェック
						if (resultNetwork == false)
						{
							return resultNetwork;
						}
					}

					sParam = 2;

					//'★5/7 本体作業
					byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);
					exResult = null;

					//'RetryCount回TCP通信ができなかった場合TCPエラー
					resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);

					//'通信成功した場合、TCPメッセージでIDとパスワードを保存する張りつけする
					if (resultNetwork)
					{
						SSCommon.SetTcpMsgIdPw(tbName);
					}
					else //'★nic対応
					{
						if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
						{
							byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);

							//'RetryCount回TCP通信ができなかった場合TCPエラー
							resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
						}

						//'再通信時のみチェック
						if (resultNetwork == false)
						{
							return resultNetwork;
						}
					}

					sParam = 4;
					//'★5/7 本体作業
					byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);
					exResult = null;

					//'RetryCount回TCP通信ができなかった場合TCPエラー
					resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);

					//'通信成功した場合、TCPメッセージでIDとパスワードを保存する張りつけする
					if (resultNetwork)
					{
						SSCommon.SetTcpMsgIdPw(tbName);
					}
					else //'★nic対応
					{
						if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
						{
							byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strCaName, strCliName, strKeyName);

							//'RetryCount回TCP通信ができなかった場合TCPエラー
							resultNetwork = IsSendRecieveTcpMsgRetry(sIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
						}

						//'再通信時のみチェック
						if (resultNetwork == false)
						{
							return resultNetwork;
						}
					}
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return resultNetwork;

		}
		/// <summary>
		/// セキュリティ情報削除
		/// </summary>
		/// <param name="strNum"></param>
		/// <param name="strType"></param>
		/// <param name="strOption"></param>
		/// <returns></returns>
		/// <remarks></remarks>
		public bool SecurityDelete(string strNum, string strType, string strOption)
		{
			//'返り値
			bool resultNetwork = false;
			// Maps strType "01", "02" and "04" to setting kind 1, 2 and 4; anything else is logged
			// and sends 0. It then sends one security-update request with empty file names and
			// resends once after a credential refresh if that request fails.
			try
			{
				//'初期化
				string strIpadd = string.Empty;
				string strFile = string.Empty;
				short sParam = 0;

				TerminalBaseDataList tbName = MainDataList.TerminalBaseList.ContainsKey(strNum) ? MainDataList.TerminalBaseList[strNum] : null;
				if (tbName == null)
				{
					return resultNetwork;
				}

				//IPアドレスを取得する
				if (MainDataList.SystemData.Transmission.Equals("IPv4")) //' IPｖ４
				{
					strIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv4_SrcAdd);
				}
				else if (MainDataList.SystemData.Transmission.Equals("IPv6")) //' IPｖ６
				{
					strIpadd = SSCommon.TBDataListRead(tbName, TransConst.Item_IPv6_SrcAdd);
				}

				switch (strType)
				{
					case "01":
						sParam = 1;
						break;
					case "02":
						sParam = 2;
						break;
					case "04":
						sParam = 4;
						break;
					default:
						SSCommon.WriteLog("Error::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "strType=[" + strType + "] NG");
						break;
				}

				//'★5/7本体作業
				byte[] byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strFile, strFile, strFile);
				string[] exResult = null;

				//'RetryCount回TCP通信ができなかった場合TCPエラー
				resultNetwork = IsSendRecieveTcpMsgRetry(strIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
				//'通信成功した場合、TCPメッセージでIDとパスワードを保存する張りつけする
				if (resultNetwork)
				{
					SSCommon.SetTcpMsgIdPw(tbName);
				}
				//'#3.1Patch誤通報修正 通信失敗時に再通信する対応が誰かの作業で漏れていたのが判明して追加
				else
				{
					if (tbName != null && SSCommon.SetAdminIdPw(tbName, strNum, ref exResult))
					{
						byteSendMsg = byteSendMsg = CreateSecurityUpdateMsg(strNum, sParam, strOption, strFile, strFile, strFile);

						//'RetryCount回TCP通信ができなかった場合TCPエラー
						resultNetwork = IsSendRecieveTcpMsgRetry(strIpadd, byteSendMsg, TransConst.MessageType.SecurityUpdate, TransConst.COMMAND_MSGTYPE_SECURITYUPDATE_Response, ref exResult, null);
					}
				}
			}
			catch (Exception exp)
			{
				SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
				SSCommon.MessageError(GetType().Name, MethodBase.GetCurrentMethod().Name, exp);
			}

			return resultNetwork;
		}
		/// <summary>
        /// ファイル名の文字数チェック
        /// </summary>
        /// <param name="strFilePath"></param>
        /// <param name="bShowMessage"></param>
        /// <param name="receiptImageFlag"></param>
        /// <returns></returns>
        public static bool CheckFileNameSize(string strFilePath, bool bShowMessage, bool receiptImageFlag = false)
        {
            // Compares the UTF-8 byte length of the file name alone, not the directory, with the
            // field size used in the messages; the specification-size constant applies when
            // receiptImageFlag is set. A name exactly at the limit passes. Ten ASCII letters plus
            // three Japanese characters count 10 + 3*3 = 19 bytes. A name that is too long returns
            // false, with a warning only when bShowMessage is true.
            bool bResult = false;

            try
            {
                int intMaxByteCount = receiptImageFlag ? TransConst.MESSAGESIZE_FILENAME_SPECIFICATION : TransConst.MESSAGESIZE_FILENAME;
                string strFileName = Path.GetFileName(strFilePath);
                int intByteCount = Encoding.UTF8.GetByteCount(strFileName);

                if (intMaxByteCount < intByteCount)
                {
                    if (bShowMessage)
                    {
                        SSCommon.MessageWarning(MessageCommon.MsgComWarFileLengthOver);
                    }
                }
                else
                {
                    bResult = true;
                }
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// SSH公開鍵登録
        /// </summary>
        /// <param name="hostName"></param>
        /// <param name="termNo"></param>
        /// <param name="privateKeyFile"></param>
        /// <param name="adminId"></param>
        /// <param name="adminPassword"></param>
        public EPublicKeyRegistrationStatus RegisterPublicKey(string hostName, string termNo, out Renci.SshNet.PrivateKeyFile privateKeyFile, string adminId = null, string adminPassword = null)
        {
            // Generates a new key pair for termNo inside CreateSetSshPubKeyMsg and asks the
            // terminal to register the public key. On the expected response it opens the new
            // private key with PrivateKeyPassphrase. Otherwise, if element 0 of the reply equals
            // TransConst.ExecResultSuccess, it opens the key file named by
            // SSConst.SECRET_KEY_FILE_NAME in the application folder; if that file is missing the
            // result is NoPrivateKeyFile. Exceptions from building the request propagate.
            privateKeyFile = null;

            // SSH公開鍵登録要求を送信
            string[] exResult = null;

            byte[] byteSendMsg = CreateSetSshPubKeyMsg(termNo, adminId, adminPassword);
            //RetryCount回TCP通信ができなかった場合TCPエラー
            if (IsSendRecieveTcpMsgRetry(hostName, byteSendMsg, TransConst.MessageType.SetPubKey, TransConst.COMMAND_MSGTYPE_SET_PUBKEY_Response, ref exResult, null))
            {
                privateKeyFile = new Renci.SshNet.PrivateKeyFile(GetPrivateKeyFilePath(termNo), PrivateKeyPassphrase);
                return EPublicKeyRegistrationStatus.Successful;
            }
            else
            {
                // exResult is still null when a pending cancel stopped the attempts before the
                // first one ran, so it is checked before indexing. Any other reply gives Failure,
                // with privateKeyFile left null.
                if (exResult != null && exResult[0].Equals(TransConst.ExecResultSuccess))
                {
                    string secretKeyFilePath = Path.Combine(SSCommon.g_ApplicationPath, SSConst.SECRET_KEY_FILE_NAME);
                    if (File.Exists(secretKeyFilePath))
                    {
                        privateKeyFile = new Renci.SshNet.PrivateKeyFile(secretKeyFilePath, SSConst.SECRET_KEY_PASSPHRASE);
                        return EPublicKeyRegistrationStatus.UsePrivateKeyFile;
                    }
                    else
                    {
                        return EPublicKeyRegistrationStatus.NoPrivateKeyFile;
                    }
                }
                else
                {
                    return EPublicKeyRegistrationStatus.Failure;
                }
            }
        }

        /// <summary>
        /// Sends the public-key delete request only when registration reported Successful; a failed
        /// request is logged, not thrown. The finally block deletes this terminal's local private
        /// and public key files on every path, even when building or sending the request throws.
        /// </summary>
        public void DeleteRsaKeyPair(string hostName, string termNo, EPublicKeyRegistrationStatus publicKeyRegistrationStatus, string adminId = null, string adminPassword = null)
        {
            try
            {
                // SSH公開鍵登録削除要求を送信
                if(publicKeyRegistrationStatus == EPublicKeyRegistrationStatus.Successful)
                {
                    string[] exResult = null;

                    byte[] byteSendMsg = CreateRequestHeader(termNo, TransConst.COMMAND_MSGTYPE_DEL_PUBKEY, adminId, adminPassword);
                            
                    //RetryCount回TCP通信ができなかった場合TCPエラー
                    if (!IsSendRecieveTcpMsgRetry(hostName, byteSendMsg, TransConst.MessageType.DelPubKey, TransConst.COMMAND_MSGTYPE_DEL_PUBKEY_Response, ref exResult, null))
                    {
                        SSCommon.WriteLog("Exception::" + GetType().Name + "::" + MethodBase.GetCurrentMethod().Name + "::" + "MESSAGETYPE_DEL_SSH_PUB_KEY]: Failed to delete public key");
                    }
                }
            }
            finally 
            {
                // ローカルの鍵ファイルを削除
                MethodCommon.DeleteFile(GetPrivateKeyFilePath(termNo));
                MethodCommon.DeleteFile(GetPublicKeyFilePath(termNo));
            }
        }

        /// <summary>
        /// SSH公開鍵登録要求メッセージ作成
        /// </summary>
        /// <param name="strTerNum"></param>
        /// <returns></returns>
        private byte[] CreateSetSshPubKeyMsg(string strTerNum, string adminId, string adminPassword)
        {
            // Builds the header, makes sure the shared passphrase is set, and writes a fresh key
            // pair to this terminal's temp files, overwriting earlier ones. It then appends the
            // first line of the public key file, the "ssh-rsa" text line, padded to 600 bytes.
            byte[] byteSendMsg = null;
            string privateKeyFile = GetPrivateKeyFilePath(strTerNum);
            string publicKeyFile = GetPublicKeyFilePath(strTerNum);
            string strPublicKey = null;

            byteSendMsg = CreateRequestHeader(strTerNum, TransConst.COMMAND_MSGTYPE_SET_PUBKEY, adminId, adminPassword);

            // Only a call that finds the passphrase empty sets it: from the registered terminal's
            // admin ID field, or else from adminId. An unregistered terminal without adminId
            // throws ArgumentException. Later calls for other terminals reuse the passphrase set
            // first.
            lock (m_lockPrivateKeyPassphrase)
            if (string.IsNullOrEmpty(PrivateKeyPassphrase))
            {
                if (MainDataList.TerminalBaseList.ContainsKey(strTerNum))
                {
                    PrivateKeyPassphrase = SSCommon.TBDataListRead(MainDataList.TerminalBaseList[strTerNum], TransConst.Item_AdminID);
                }
                else
                {
                    if (string.IsNullOrEmpty(adminId))
                    {
                        throw new ArgumentException("Invalid private key passphrase", nameof(adminId));
                    }
                    else
                    {
                        PrivateKeyPassphrase = adminId;
                    }
                }
            }
            
            CreateRsaKeyPair(privateKeyFile, publicKeyFile, PrivateKeyPassphrase);

            using (StreamReader publicKeyFileReader = new StreamReader(publicKeyFile))
            {
                strPublicKey = publicKeyFileReader.ReadLine();
                ByteChangeString(600, strPublicKey, ref byteSendMsg);
            }

            return byteSendMsg;
        }

        /// <summary>
        /// Generates a 2048-bit RSA key pair with BouncyCastle, writes the private key as a
        /// passphrase-encrypted PEM file, and writes the public key as one OpenSSH public-key line.
        /// Any failure is logged and rethrown, so the method returns true or throws.
        /// </summary>
        public static bool CreateRsaKeyPair(string strPrivateFilePath, string strPublicKeyFilePath, string strPassphrase)
        {
            bool bResult = false;

            try
            {
                // 暗号化に使用するアルゴリズムを設定
                string algo = "AES-128-CBC";

                // 公開鍵と秘密鍵を作成し、指定したファイルにそれぞれ保存する。
                var generator = new RsaKeyPairGenerator();
                generator.Init(new KeyGenerationParameters(new SecureRandom(), 2048));
                var keyPair = generator.GenerateKeyPair();

                // 秘密鍵をPEM形式で秘密鍵ファイルに保存
                var privateKey = (RsaPrivateCrtKeyParameters)keyPair.Private;
                StringWriter sw = new StringWriter() { NewLine = "\r\n" };
                PemWriter pw = new PemWriter(sw);
                // PemWriter encrypts the key with the named cipher, a random IV from SecureRandom
                // and a key derived from the passphrase. The IV appears as hex in the DEK-Info
                // header line.
                pw.WriteObject(privateKey, algo, strPassphrase.ToCharArray(), new SecureRandom());
                pw.Writer.Close();
                pw.Writer.Flush();

                // The encrypted PEM header holds the cipher name, a comma, and hex text up to the
                // line end; that hex text is rewritten in upper case. The search depends on CRLF
                // line ends, so the writer uses them on every platform.
                string priFileData = sw.ToString();
                string findString = algo + ",";
                int start = priFileData.IndexOf(findString) + findString.Length;
                int length = priFileData.IndexOf("\r\n", start) - start;
                string a1 = priFileData.Substring(start, length);
                string aa = a1.ToUpper();
                string newPubData = priFileData.Replace(a1, aa);

                File.WriteAllText(strPrivateFilePath, newPubData);

                // 公開鍵をsshフォーマットで公開鍵ファイルに保存
                var publicKey = (RsaKeyParameters) keyPair.Public;
                // The OpenSSH public-key blob has three parts, each preceded by a 4-byte
                // big-endian length: the type name, the exponent, then the modulus. "ssh-rsa" is 7
                // bytes long, so its length prefix is 00 00 00 07.
                byte[] type = Encoding.Default.GetBytes("ssh-rsa");
                byte[] exponent = publicKey.Exponent.ToByteArray();
                byte[] modulus = publicKey.Modulus.ToByteArray();
                using (var ms = new MemoryStream())
                {
                    ms.Write(IntToBigEndian(type.Length), 0, 4);
                    ms.Write(type, 0, type.Length);
                    ms.Write(IntToBigEndian(exponent.Length), 0, 4);
                    ms.Write(exponent, 0, exponent.Length);
                    // The modulus is written with one extra leading zero byte, and its length
                    // prefix counts that byte.
                    ms.Write(IntToBigEndian(modulus.Length + 1), 0, 4);
                    ms.Write(new byte[] { 0 }, 0, 1);
                    ms.Write(modulus, 0, modulus.Length);
                    ms.Flush();
                    string publicKeyString = Convert.ToBase64String(ms.ToArray());

                    // The line is the type, a space, the Base64 blob, a space and a fixed comment,
                    // ending in a single LF. CreateSetSshPubKeyMsg reads back only this first
                    // line.
                    File.WriteAllText(strPublicKeyFilePath, "ssh-rsa " + publicKeyString + " root@ixnew\n");
                }

                bResult = true;
            }
            catch (Exception exp)
            {
                SSCommon.WriteLog("Exception::NetworkCommon::" + MethodBase.GetCurrentMethod().Name + "::" + exp.ToString());
                throw;
            }

            return bResult;
        }

        /// <summary>
        /// Produces big-endian bytes on any host by reversing little-endian output, so 7 gives 00
        /// 00 00 07.
        /// </summary>
        private static byte[] IntToBigEndian(int iVal)
        {
            var ret = BitConverter.GetBytes(iVal);
            if (BitConverter.IsLittleEndian)
            {
                Array.Reverse(ret);
            }
            return ret;
        }

        /// <summary>
        /// 秘密鍵ファイルのローカルファイルパスを取得します。
        /// </summary>
        private string GetPrivateKeyFilePath(string termNo)
        {
            // Each terminal gets its own file: the secret-key file name with termNo appended, in
            // the temp subfolder of g_LoadSystemDirectry. The public key lies beside it, with
            // ".pub" added to the name.
            return Path.Combine(SSCommon.g_LoadSystemDirectry + @"\temp", SSConst.SECRET_KEY_FILE_NAME + termNo);
        }

        /// <summary>
        /// 公開鍵ファイルのローカルファイルパスを取得します。
        /// </summary>
        private string GetPublicKeyFilePath(string termNo)
        {
            return GetPrivateKeyFilePath(termNo) + ".pub";
        }
    }
}
