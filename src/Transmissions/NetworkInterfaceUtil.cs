/*
 * Lists the machine's running, non-loopback network adapters sorted by name and selects one by
 * exact name, writing each outcome through SSCommon.WriteLog. A null result means no adapter was
 * chosen, and the log line says the default is used.
 */
using SupportTool.Commons;
using System.Linq;
using System.Net.NetworkInformation;

namespace SupportTool.Transmissions {
  /// <summary>
  /// ネットワークインターフェースを操作するためのユーティリティー
  /// </summary>
  public static class NetworkInterfaceUtil {
    /// <summary>
    /// イーサネット用のアクティブなネットワークインターフェース一覧
    /// </summary>
    public static NetworkInterface[] EthernetNetworkInterfaces {
      get {
        // Queried fresh on every read, so the list reflects current adapter state. The filter
        // drops only loopback, so wireless and other non-loopback types stay in despite the
        // property's name.
        return NetworkInterface.GetAllNetworkInterfaces()
          // アクティブなものに絞り込み
          .Where(x => x.OperationalStatus == OperationalStatus.Up && x.NetworkInterfaceType != NetworkInterfaceType.Loopback)
          // 名前を使ってソートしておく
          .OrderBy(x => x.Name)
          .ToArray()
        ;
      }
    }

    /// <summary>
    /// ネットワークインターフェースから名前がマッチするものを取得する
    /// </summary>
    /// <param name="nicName">NIC名</param>
    /// <returns>マッチしたインターフェース、なかった場合はnull</returns>
    public static NetworkInterface EthernetNicGet(string nicName) {
      NetworkInterface[] nics = EthernetNetworkInterfaces;
      // An unknown name and an empty or null name both return null, each with its own log line.
      if (!string.IsNullOrEmpty(nicName) && !nics.Any(x => x.Name == nicName)) {
        SupportTool.Commons.SSCommon.WriteLog("Info::NetworkInterfaceUtil::NIC[" + nicName + "]::NOT EXIST. Using default.");
        return null;
      }
      if (string.IsNullOrEmpty(nicName)) {
        SupportTool.Commons.SSCommon.WriteLog("Info::NetworkInterfaceUtil::NIC NOT SELECTED. Using default.");
        return null;
      }
      SupportTool.Commons.SSCommon.WriteLog("Debug::NetworkInterfaceUtil::Using NIC[" + nicName + "]");
      // Exact, case-sensitive match; with duplicate names the first in name order wins.
      var nic = nics.FirstOrDefault(x => x.Name == nicName);
      if (nic == null) {
        SupportTool.Commons.SSCommon.WriteLog("Error::NetworkInterfaceUtil::No available NIC(s).");
      }
      return nic;
    }

  }
}
