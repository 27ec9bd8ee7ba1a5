/*
 * Declares shared pieces of the system configuration dialog. It holds static counters and lock
 * objects that every dialog instance shares, and a record that bundles one association's device,
 * grid rows, target, transport and database connection. It also declares delegate types for row,
 * status and address updates, and the close-mode enum, where Complete and OK share the value 0.
 */
using System;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Security.Cryptography.X509Certificates;
using Renci.SshNet;
using Renci.SshNet.Common;
using System.Management;

namespace SupportTool.Dialogs
{
    public partial class SystemConfigDialog : SupportTool.Forms.SizableDialogDisplay
    {

        /// <summary>
        /// Static, so one count is kept for the whole class rather than one per open dialog.
        /// </summary>
        private static int m_ThreadCnt = 0;

        /// <summary>
        /// Static plain objects exist once for the class, so every dialog instance sees the same
        /// instance.
        /// </summary>
        private static object m_lockThreadCntObject = new object();

        private static object m_lockUDBObject = new object();

        /// <summary>
        /// Holds the inputs for one association, all set by the constructor; its fields stay public
        /// and writable afterward.
        /// </summary>
        private class AssocInfo
        {
            public string m_StrDevice;

            public string m_StrDevName;

            public string m_StrLocation;

            public int m_IntTerSelectRow;

            public int m_IntSettingSelectRow;

            public string m_strTargetKind;

            public string m_strTargetMac;

            public string m_strTrans;

            /// <summary>
            /// Only the reference is stored; this class neither opens nor disposes the connection.
            /// </summary>
            public System.Data.SQLite.SQLiteConnection m_SqlConn;

            public AssocInfo(string StrDevice, string StrDevName, string StrLocation, int IntTerSelectRow, int IntSettingSelectRow, string strTargetKind, string strTargetMac, string strTrans, System.Data.SQLite.SQLiteConnection SqlConn)
            {
                this.m_StrDevice = StrDevice;
                this.m_StrDevName = StrDevName;
                this.m_StrLocation = StrLocation;
                this.m_IntTerSelectRow = IntTerSelectRow;
                this.m_IntSettingSelectRow = IntSettingSelectRow;
                this.m_strTargetKind = strTargetKind;
                // The MAC is upper-cased here, so "0a:1b:2c" is stored as "0A:1B:2C"; a null
                // strTargetMac throws NullReferenceException.
                this.m_strTargetMac = strTargetMac.ToUpper();
                this.m_strTrans = strTrans;
                this.m_SqlConn = SqlConn;
            }
        }

        private delegate void delAnotherNet(bool blnchk);

        private delegate void updateAsso(string strTerListMac, string status, int iSettingRow);

        /// <summary>
        /// Unlike updateAsso, this passes the whole AssocInfo record along with IP address and
        /// subnet strings.
        /// </summary>
        private delegate void updateAssoAuto(AssocInfo assoInfo, string status, string strIPAdd, string strSubnet);

        private delegate void ADDRowTerList();

        private delegate void CLTerList();

        private delegate void UPTerList(int row, string status);

        private delegate void CLAssList(int Row);

        private delegate void UPSettingList(int row, string status, string strIPAddress);

        #region === 列挙体の宣言 ===
        /// <summary>
        /// SystemConfigダイアログ終了モード
        /// </summary>
        public enum CloseMode
        {
            /// <summary>
            /// OK
            /// </summary>
            OK = 0,
            /// <summary>
            /// 戻る
            /// </summary>
            Return,
            /// <summary>
            /// 中止
            /// </summary>
            Cancel,
            /// <summary>
            /// 強制終了
            /// </summary>
            Kill,
            /// <summary>
            /// 完了（保存まで終えて閉じた。OK と同じ）
            /// </summary>
            Complete = OK
        }
        #endregion
    }
}
