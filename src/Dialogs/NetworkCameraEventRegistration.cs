/*
 * Lets the user pick a registered network camera and an interphone terminal, fetch the camera's
 * event list through that terminal over TCP, and tick events to hand back. The constructor fills
 * the camera list from the registered-camera store and the terminal list from MainDataList. The
 * fetch button sends either the legacy or the Ver2 request and lists the reply's events. The OK
 * button checks the terminal's existing interlock rows in the database, then fills CameraEventList
 * and SelTermNode. Nothing is saved here; the caller reads both properties after an OK result.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Displays;
using SupportTool.Forms;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Dialogs
{
    /// <summary>
    /// ネットワークカメライベント登録ダイアログ
    /// </summary>
    /// <remarks>
    /// 登録済みのネットワークカメラを選び、端末を通してカメラのイベント(センサーイベント)を取得し、
    /// 選んだイベントを端末のカメラ連動イベントとして返す(保存は呼出し元の画面で行う)。
    /// </remarks>
    public partial class NetworkCameraEventRegistration : DialogDisplay
    {
        /// <summary>端末に登録できるイベント数</summary>
        private const int EVENT_MAX = 50;

        /// <summary>接続</summary>
        private SQLiteConnection m_SqlConn;
        /// <summary>登録済みカメラ(NO, 名称, 機器タイプ, メーカ, 型名, WOL MAC, グローバルIP, ローカルIP)</summary>
        private Dictionary<int, List<string>> m_CameraList = new Dictionary<int, List<string>>();

        /// <summary>
        /// イベントを登録する端末
        /// </summary>
        public string SelTermNode { get; private set; }

        /// <summary>
        /// 登録するイベント(0～。値: カメラ番号, カメラ名, トピック, 動作, ID, パスワード)
        /// </summary>
        public Dictionary<int, List<string>> CameraEventList { get; private set; }

        /// <summary>
        /// 初期化(端末を一覧から選ぶ)
        /// </summary>
        /// <param name="SqlConn">接続</param>
        public NetworkCameraEventRegistration(SQLiteConnection SqlConn) : this(SqlConn, null)
        {
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="SqlConn">接続</param>
        /// <param name="strTermNo">イベントを登録する端末(null なら一覧の全インターホンから選ぶ)</param>
        public NetworkCameraEventRegistration(SQLiteConnection SqlConn, string strTermNo)
        {
            try
            {
                InitializeComponent();
                // The connection belongs to the caller: it is never opened or closed here and must
                // stay usable until OK is pressed, where it is read.
                m_SqlConn = SqlConn;
                CameraEventList = new Dictionary<int, List<string>>();
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleCameraEvent + "]";
                this.lblTitle.Text = LanguageData.CamEventLblDisplayTitle;
                this.lblText1.Text = LanguageData.CamEventLblText_1;
                this.lblText2.Text = LanguageData.CamEventLblText_2;
                this.lblText3.Text = LanguageData.CamEventLblText_3;
                this.lblId.Text = LanguageData.DlgGridId;
                this.lblPassword.Text = LanguageData.DlgGridPassword;
                this.btnGet.Text = LanguageData.CamEventBtnGet;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                this.lvCamera.Columns.Add(LanguageData.CamEventLblNwCamList, 300);
                this.lvTerminal.Columns.Add(LanguageData.CamEventLblTermList, 300);
                this.lvEvent.Columns.Add(LanguageData.CamEventLblEventList, 610);

                SSCommon.IsReadRegistedCamera(ref m_CameraList);
                foreach (KeyValuePair<int, List<string>> camera in m_CameraList)
                {
                    // Each item's key is the camera's dictionary key as a string, which
                    // SelectedCamera parses back; the shown text is fields 0 and 1 joined by a
                    // space.
                    this.lvCamera.Items.Add(camera.Key.ToString(), SSCommon.GetArrayItem(camera.Value, 0) + " " + SSCommon.GetArrayItem(camera.Value, 1), string.Empty);
                }
                foreach (string strNo in MainDataList.TerminalBaseList.Keys)
                {
                    TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
                    // A null terminal number lists every interphone; otherwise only that terminal
                    // is listed, and only if it is an interphone.
                    if ((strTermNo == null || strTermNo == strNo)
                        && Device.IsInterphone(MainDataList.DeviceTypes[SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE")].KeyName))
                    {
                        // Only the passed terminal starts selected; when none was passed the user
                        // must pick one before fetching or accepting.
                        this.lvTerminal.Items.Add(strNo, strNo + " " + SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_NAME"), string.Empty).Selected = (strTermNo == strNo);
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 選択中のカメラ(なければ null)
        /// </summary>
        private List<string> SelectedCamera
        {
            // MultiSelect is off, so at most one item is selected, and its Name is the camera key
            // set in the constructor.
            get { return 0 < lvCamera.SelectedItems.Count ? m_CameraList[int.Parse(lvCamera.SelectedItems[0].Name)] : null; }
        }

        /// <summary>
        /// イベント取得ボタン: 選んだ端末を通してカメラのイベント一覧を取得します。
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> camera = SelectedCamera;
                if (camera == null)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamEventNotSelectNWCam);
                    return;
                }
                if (0 == lvTerminal.SelectedItems.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarSelectTerNotSelect);
                    return;
                }
                string strNo = lvTerminal.SelectedItems[0].Name;
                // Field 7 is preferred and field 6 is used only when field 7 is empty; for
                // example, an empty field 7 with "camera-a" in field 6 sends "camera-a".
                string strAddress = SSCommon.GetArrayItem(camera, 7);
                if (string.IsNullOrEmpty(strAddress))
                {
                    strAddress = SSCommon.GetArrayItem(camera, 6);
                }
                string strId = txtId.Text;
                string strPassword = txtPassword.Text;
                // IP アドレス指定は従来の要求、ホスト名や拡張モードは Ver2 の要求
                IPAddress ipAddress;
                bool blnVer2 = MainDataList.SystemData.SystemExtendMode || !IPAddress.TryParse(strAddress, out ipAddress);
                string[] strResult = null;
                bool blnResult = false;
                // The shared g_TcpMsgIdPw is emptied just before and just after the send, so this
                // request starts with it empty and, on normal completion, leaves it empty.
                SSCommon.g_TcpMsgIdPw.Clear();
                // The lambda assigns blnResult and strResult inside the transmission dialog; both
                // are read only after RunWithTransDialog returns.
                TerminalListDisplay.RunWithTransDialog(this, MessageCommon.MsgTransNetworkCameraEvent, () =>
                    blnResult = TerminalListDisplay.SendTcpRetry(strNo,
                        net => blnVer2 ? net.CreateGetCameraEventMsgVer2(strNo, strAddress, strId, strPassword) : net.CreateGetCameraEventMsg(strNo, strAddress, strId, strPassword),
                        blnVer2 ? TransConst.MessageType.GetCameraEventVer2 : TransConst.MessageType.GetCameraEvent, blnVer2 ? "0128" : "0112", ref strResult));
                SSCommon.g_TcpMsgIdPw.Clear();

                // Cleared before the result check so a failed fetch never leaves rows from an
                // earlier fetch available to tick.
                lvEvent.Items.Clear();
                if (!blnResult)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTransResultNWCamEvent);
                    return;
                }
                // The first two reply entries are skipped and empty entries dropped, so a reply
                // {h0, h1, "E1", "", "E2"} gives two rows, E1 and E2.
                foreach (string strEvent in strResult.Skip(2).Where(ev => !string.IsNullOrEmpty(ev)))
                {
                    lvEvent.Items.Add(strEvent);
                }
                if (0 == lvEvent.Items.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamEventNotEvent);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// OKボタン: 選んだイベントを登録内容にします。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                List<string> camera = SelectedCamera;
                if (camera == null)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamEventNotSelectNWCam);
                    return;
                }
                if (0 == lvEvent.CheckedItems.Count || 0 == lvTerminal.SelectedItems.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamEventNotSelectEvent);
                    return;
                }
                string strNo = lvTerminal.SelectedItems[0].Name;
                string strCameraName = SSCommon.GetArrayItem(camera, 1);
                Dictionary<int, List<string>> interLock = new Dictionary<int, List<string>>();
                SSCommon.DBInterLockDataRead(m_SqlConn, strNo, ref interLock);
                // Interlock rows whose field 0 is empty are treated as unused and left out of both
                // the duplicate check and the count.
                List<List<string>> events = interLock.Values.Where(ev => !string.IsNullOrEmpty(SSCommon.GetArrayItem(ev, 0))).ToList();
                // The match is on camera name (field 1), so any existing row for a camera of that
                // name blocks the whole registration, even for different events.
                if (events.Any(ev => strCameraName == SSCommon.GetArrayItem(ev, 1)))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamEventAlready);
                    return;
                }
                // With 45 existing rows, ticking 5 reaches exactly 50 and passes, while ticking 6
                // gives 51 and is refused.
                if (events.Count + lvEvent.CheckedItems.Count > EVENT_MAX)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamEventMaxCnt);
                    return;
                }
                foreach (ListViewItem item in lvEvent.CheckedItems)
                {
                    // Keys run 0, 1, 2 in checked order; the action field is left empty. ID and
                    // password are taken from the text boxes as they stand at OK time, which may
                    // differ from those used for the fetch. Every check returns before this loop
                    // and the dialog closes right after, so the list is filled once.
                    CameraEventList.Add(CameraEventList.Count, new List<string> {
                        SSCommon.GetArrayItem(camera, 0), strCameraName, item.Text, string.Empty, txtId.Text, txtPassword.Text });
                }
                // Set only on this success path, so it stays null after Cancel.
                SelTermNode = strNo;
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
