/*
 * Fetches video-stream lists from network cameras through the selected terminal and turns the
 * checked cameras into registration rows. The user types an address, or lets btnSearch fill it
 * from the terminal. btnGet stores the camera's streams in m_VideoList and its credentials in
 * m_Account, and adds a checked row to lvCamera. Selecting that row lists its streams, and
 * selecting a stream records it in m_SelectVideo. The three dictionaries and the lvCamera item
 * keys all share one key, the trimmed address text. btnOK requires a recorded stream for every
 * checked camera, then fills AddCameraList and both profile dictionaries and closes with OK.
 */
using System;
using System.Collections;
using System.Collections.Generic;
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
    /// ネットワークカメラ検索登録ダイアログ
    /// </summary>
    /// <remarks>
    /// 選択中の端末を通して、アドレス指定(または端末による検索)したカメラの映像配信情報を取得し、
    /// チェックしたカメラを選んだ映像配信情報とともに AddCameraList で返す。
    /// ProfileList / InternalProfileList(カメラのアドレスごとのプロファイル)は取得した内容で更新する。
    /// </remarks>
    public partial class NetworkCameraSearchRegistration : DialogDisplay
    {
        /// <summary>取得したカメラ(アドレス → 映像配信情報の一覧)</summary>
        private Dictionary<string, List<string>> m_VideoList = new Dictionary<string, List<string>>();
        /// <summary>カメラごとに選んだ映像配信情報(アドレス → 情報)</summary>
        private Dictionary<string, string> m_SelectVideo = new Dictionary<string, string>();
        /// <summary>取得に使ったカメラのIDとパスワード(アドレス → ID, パスワード)</summary>
        private Dictionary<string, string[]> m_Account = new Dictionary<string, string[]>();

        /// <summary>
        /// カメラのプロファイル(アドレス → プロファイル)
        /// </summary>
        public Dictionary<string, List<string>> ProfileList { get; set; }

        /// <summary>
        /// 機種ごとのカメラのプロファイル(アドレス → 機種コード → プロファイル)
        /// </summary>
        public Dictionary<string, Dictionary<string, List<string>>> InternalProfileList { get; set; }

        /// <summary>
        /// 登録するカメラ(0 名称, 1 未使用, 2 映像配信情報, 3 ポート, 4 ホスト名, 5 アドレス)
        /// </summary>
        public Dictionary<int, ArrayList> AddCameraList { get; private set; }

        /// <summary>
        /// 初期化
        /// </summary>
        public NetworkCameraSearchRegistration()
        {
            // Any failure is reported through MessageError and then rethrown, so constructing the
            // dialog fails instead of returning a half-built one.
            try
            {
                InitializeComponent();
                // The public collections are created here so they exist even if OK is never
                // clicked; btnOK adds to them rather than replacing them.
                ProfileList = new Dictionary<string, List<string>>();
                InternalProfileList = new Dictionary<string, Dictionary<string, List<string>>>();
                AddCameraList = new Dictionary<int, ArrayList>();
                this.Font = new Font(SSCommon.g_DefaultFont, 9);
                this.lblTitle.Font = new Font(SSCommon.g_DefaultFont, 14.25F, FontStyle.Bold);
                this.Text = LanguageData.CmnMainCaption + " - [" + LanguageData.DlgTitleCameraSearch + "]";
                this.lblTitle.Text = LanguageData.CamAddLblDisplayTitle;
                this.lblText1.Text = LanguageData.CamAddLblText_1;
                this.lblText2.Text = LanguageData.CamAddLblText_2;
                this.rbAddress.Text = LanguageData.CamAddRdoText_1;
                this.rbSearch.Text = LanguageData.CamAddRdoText_2;
                this.lblIp.Text = LanguageData.CamAddLblIPAddress;
                this.lblId.Text = LanguageData.CamAddLblID;
                this.lblPassword.Text = LanguageData.CamAddLblPassword;
                this.btnSearch.Text = LanguageData.CamAddBtnSearchStart;
                this.btnGet.Text = LanguageData.CamAddBtnGet;
                this.btnOK.Text = LanguageData.DlgCommonBtnOK;
                this.btnCancel.Text = LanguageData.DlgCommonBtnCancel;
                // Both lists have a single column, and each column is as wide as its list is in
                // the designer (250 and 380).
                this.lvCamera.Columns.Add(LanguageData.CamAddLblNwCamSearchList, 250);
                this.lvVideo.Columns.Add(LanguageData.CamAddLblVideoList, 380);
                this.rbAddress.Checked = true;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
                throw;
            }
        }

        /// <summary>
        /// 選択中の端末を通して要求を送ります(送信中ダイアログを出す)。
        /// </summary>
        private bool SendRequest(Func<NetworkCommon, byte[]> createMsg, TransConst.MessageType messageType, string strRes, ref string[] strResult)
        {
            // The terminal number is read once and used for the whole send, including retries.
            string strNo = SSCommon.g_TerminalNumber;
            string[] result = null;
            bool blnResult = false;
            // g_TcpMsgIdPw is emptied before and after the send, so this request starts with it
            // empty and leaves it empty for whatever runs next.
            SSCommon.g_TcpMsgIdPw.Clear();
            // SendTcpRetry runs inside RunWithTransDialog. The lambda writes the captured
            // blnResult and result, which are copied out only after RunWithTransDialog returns.
            // messageType and strRes are passed through unchanged.
            TerminalListDisplay.RunWithTransDialog(this, MessageCommon.MsgTransNetworkCameraSearch,
                () => blnResult = TerminalListDisplay.SendTcpRetry(strNo, createMsg, messageType, strRes, ref result));
            SSCommon.g_TcpMsgIdPw.Clear();
            strResult = result;
            return blnResult;
        }

        /// <summary>
        /// 検索ボタン: 端末にネットワークカメラを問い合わせ、見つかったアドレスを入れます。
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            try
            {
                string strNo = SSCommon.g_TerminalNumber;
                string[] strResult = null;
                // The || short-circuits, so the response is inspected only when the send reported
                // success; an empty item 1 is treated the same as a failed send.
                if (!SendRequest(net => net.CreateNetworkCameraGetMsg(strNo), TransConst.MessageType.NetworkCameraGet, "010D", ref strResult)
                    || string.IsNullOrEmpty(SSCommon.GetArrayItem(strResult.ToList(), 1)))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoCam);
                    return;
                }
                // Only item 1 is used. It replaces the address box, but nothing is fetched until
                // btnGet is pressed.
                this.txtIp.Text = strResult[1];
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 取得ボタン: 端末を通してカメラの画像・映像配信情報を取得し、一覧に加えます。
        /// </summary>
        private void btnGet_Click(object sender, EventArgs e)
        {
            try
            {
                // The trimmed text is the key for every dictionary and for the lvCamera item, so "
                // cam " and "cam" refer to the same camera.
                string strAddress = this.txtIp.Text.Trim();
                if (string.IsNullOrEmpty(strAddress))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoInput.Replace("[ReplaceString]", LanguageData.CamAddLblIPAddress));
                    return;
                }
                string strNo = SSCommon.g_TerminalNumber;
                string strId = this.txtId.Text;
                string strPassword = this.txtPassword.Text;
                // IP アドレス指定は従来の要求、ホスト名や拡張モードは Ver2 の要求
                IPAddress ipAddress;
                // Ver2 is chosen in extended mode or whenever the text does not parse as an IP
                // address. For example, an IPv4 literal outside extended mode takes the classic
                // request, while a host name always takes Ver2.
                bool blnVer2 = MainDataList.SystemData.SystemExtendMode || !IPAddress.TryParse(strAddress, out ipAddress);
                string[] strResult = null;
                // The message builder, the message type and the response code are all switched on
                // the same blnVer2 flag and must stay paired.
                if (!SendRequest(net => blnVer2 ? net.CreateGetCameraImageMsgVer2(strNo, strAddress, strId, strPassword) : net.CreateGetCameraImageMsg(strNo, strAddress, strId, strPassword),
                    blnVer2 ? TransConst.MessageType.GetCameraImageVer2 : TransConst.MessageType.GetCameraImage, blnVer2 ? "0127" : "0111", ref strResult))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNwCamRegNoCam);
                    return;
                }
                // 応答: 1 静止画像, 2 動画像, 3 件数, 4～ 映像配信情報
                List<string> videos = strResult.Skip(1).Take(2).Concat(strResult.Skip(4)).Where(v => !string.IsNullOrEmpty(v)).ToList();
                // A camera that answered but returned no non-empty entry is rejected, and nothing
                // is stored for it.
                if (0 == videos.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamRegNoImageForm);
                    return;
                }
                // A repeated fetch overwrites the streams and credentials for the address. The old
                // stream choice is dropped because it may not be in the new list.
                m_VideoList[strAddress] = videos;
                m_Account[strAddress] = new string[] { strId, strPassword };
                m_SelectVideo.Remove(strAddress);
                // A new camera row is keyed by its address and starts checked. On a repeated
                // fetch, the existing row and its check state are kept.
                if (!this.lvCamera.Items.ContainsKey(strAddress))
                {
                    this.lvCamera.Items.Add(strAddress, strAddress, string.Empty).Checked = true;
                }
                this.lvCamera.Items[strAddress].Selected = true;
                // Selecting the row raises SelectedIndexChanged only if the selection actually
                // changes, so the list is refreshed explicitly for when this camera was already
                // selected.
                ShowVideoList();
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// カメラの取得に使ったIDを返します。
        /// </summary>
        public string CameraId(string strAddress)
        {
            // Returns index 0 of the stored pair, or an empty string for an address that was never
            // fetched.
            return m_Account.ContainsKey(strAddress) ? m_Account[strAddress][0] : string.Empty;
        }

        /// <summary>
        /// カメラの取得に使ったパスワードを返します。
        /// </summary>
        public string CameraPassword(string strAddress)
        {
            // Same lookup as CameraId, but returns index 1.
            return m_Account.ContainsKey(strAddress) ? m_Account[strAddress][1] : string.Empty;
        }

        /// <summary>
        /// 選択中のカメラの映像配信情報を表示します。
        /// </summary>
        private void ShowVideoList()
        {
            // The stream list is cleared first, so it stays empty while no camera is selected.
            this.lvVideo.Items.Clear();
            if (0 == this.lvCamera.SelectedItems.Count)
            {
                return;
            }
            string strAddress = this.lvCamera.SelectedItems[0].Name;
            string strSelect;
            // With no recorded choice, strSelect stays null, so no stream row is marked selected.
            m_SelectVideo.TryGetValue(strAddress, out strSelect);
            // Every lvCamera row is created only after its address is put in m_VideoList, so this
            // lookup finds the key.
            foreach (string strVideo in m_VideoList[strAddress])
            {
                this.lvVideo.Items.Add(strVideo).Selected = (strVideo == strSelect);
            }
        }

        /// <summary>
        /// カメラ一覧の選択変更
        /// </summary>
        private void lvCamera_SelectedIndexChanged(object sender, EventArgs e)
        {
            ShowVideoList();
        }

        /// <summary>
        /// 映像配信情報の選択: 選択中のカメラの登録内容にします。
        /// </summary>
        private void lvVideo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Events while either list has no selection change nothing, so deselecting a stream
            // keeps the previously recorded choice.
            if (0 < this.lvCamera.SelectedItems.Count && 0 < this.lvVideo.SelectedItems.Count)
            {
                m_SelectVideo[this.lvCamera.SelectedItems[0].Name] = this.lvVideo.SelectedItems[0].Text;
            }
        }

        /// <summary>
        /// OKボタン: チェックしたカメラを登録内容にし、プロファイルを更新します。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                if (0 == this.lvCamera.CheckedItems.Count)
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamRegNotSelectNWCam);
                    return;
                }
                // Unchecked cameras need no choice, but each checked one must have a recorded
                // stream; otherwise nothing is added.
                if (this.lvCamera.CheckedItems.Cast<ListViewItem>().Any(item => !m_SelectVideo.ContainsKey(item.Name)))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarNWCamRegNotSelectImage);
                    return;
                }
                // This is the current terminal's device type, or empty when that terminal is not
                // in TerminalBaseList. It decides whether InternalProfileList gets a per-type
                // entry.
                string strDeviceType = MainDataList.TerminalBaseList.ContainsKey(SSCommon.g_TerminalNumber)
                    ? SSCommon.TBDataListRead(MainDataList.TerminalBaseList[SSCommon.g_TerminalNumber], "BI_DEVICE_TYPE") : string.Empty;
                foreach (ListViewItem item in this.lvCamera.CheckedItems)
                {
                    string strAddress = item.Name;
                    string strVideo = m_SelectVideo[strAddress];
                    Uri uri;
                    IPAddress ipAddress;
                    AddCameraList.Add(AddCameraList.Count, new ArrayList {
                        strAddress, string.Empty, strVideo,
                        Uri.TryCreate(strVideo, UriKind.Absolute, out uri) && !uri.IsDefaultPort ? uri.Port.ToString() : string.Empty,
                        IPAddress.TryParse(strAddress, out ipAddress) ? string.Empty : strAddress, strAddress });
                    // The profile is a copy of every fetched stream for the camera, not just the
                    // chosen one, and it replaces any earlier entry.
                    ProfileList[strAddress] = new List<string>(m_VideoList[strAddress]);
                    // The address entry is created even when the device type is empty, so every
                    // registered camera has a key here.
                    if (!InternalProfileList.ContainsKey(strAddress))
                    {
                        InternalProfileList.Add(strAddress, new Dictionary<string, List<string>>());
                    }
                    if (!string.IsNullOrEmpty(strDeviceType))
                    {
                        // This is a separate copy, so the two profile dictionaries never share a
                        // list.
                        InternalProfileList[strAddress][strDeviceType] = new List<string>(m_VideoList[strAddress]);
                    }
                }
                // DialogResult is set before Close so the caller sees OK; on any earlier return
                // the dialog stays open.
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
