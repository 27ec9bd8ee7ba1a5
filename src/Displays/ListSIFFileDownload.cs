/*
 * Fetches an SIF file from every selected station into one folder. For stations whose release type
 * is not "IX", it also applies the fetched contents to that station's stored settings. The
 * constructor sets the captions and restores the last folder from the support settings, and the
 * refer button replaces that folder and saves it. Both download buttons share one handler, which
 * takes the file kind from the sender, builds one file name per station and passes DownloadSif to
 * ExecSelected as the per-station action. Its true, false or null result selects the closing
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Transmissions;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Displays
{
    /// <summary>
    /// SIFファイルダウンロード画面
    /// </summary>
    /// <remarks>
    /// 選んだ端末から SIF 設定ファイル(種別 02)または SIF 個別設定ファイル(種別 01)を保存先フォルダへ取得し、
    /// 端末詳細設定の SIF 画面と同じく、IX 以外の端末では取得した内容を端末の設定へ反映する。
    /// </remarks>
    public partial class ListSIFFileDownload : TerminalListDisplay
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListSIFFileDownload()
        {
            try
            {
                InitializeComponent();
                InitializeList(LanguageData.DownLoadLblDisplayTitleSif, LanguageData.DownLoadLblText_SIF, LanguageData.TitleSIFDownload);
                this.lblSelectFile.Text = LanguageData.DownLoadLblSelectFile;
                this.lblIni.Text = LanguageData.FuLblSifIni;
                this.lblConf.Text = LanguageData.FuLblSifConfIni;
                this.btnRefer.Text = LanguageData.SettingComBtnRefer;
                this.btnDownloadIni.Text = LanguageData.DownLoadLblBtn_1;
                this.btnDownloadConf.Text = LanguageData.DownLoadLblBtn_1;
                // The box starts with the folder last saved in the support settings. It is
                // read-only, so the refer button is the only way to change it. The upload screen's
                // file dialog also starts from this same BefSifDirectory value.
                this.txtFolder.Text = MainDataList.SupportData.BefSifDirectory;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン: 保存先フォルダを選びます。
        /// </summary>
        private void btnRefer_Click(object sender, EventArgs e)
        {
            try
            {
                using (FolderBrowserDialog dialog = new FolderBrowserDialog())
                {
                    // The dialog opens at the current folder only if that folder still exists. An
                    // empty path, or one that no longer exists, falls back to the desktop.
                    dialog.SelectedPath = Directory.Exists(txtFolder.Text)
                        ? txtFolder.Text : Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
                    if (DialogResult.OK == dialog.ShowDialog())
                    {
                        txtFolder.Text = dialog.SelectedPath;
                        // The choice goes into the shared support settings and is written to the
                        // settings file at once, so it survives a restart.
                        MainDataList.SupportData.BefSifDirectory = dialog.SelectedPath;
                        SSCommon.WriteSupportSoftSettingFile();
                    }
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// ダウンロードボタン: 選んだ端末から SIF ファイルを取得します。
        /// </summary>
        private void btnDownload_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::ListSIFFileDownload::" + MethodBase.GetCurrentMethod().Name + "::START");
                // Only the Ini button gives kind "02". Any other sender, which here is the Conf
                // button, gives "01". The kind then decides both the file suffix and which reader
                // applies the file.
                string strKind = sender == btnDownloadIni ? "02" : "01";
                string strFolder = txtFolder.Text;
                // Checked once, before any station is contacted. An empty box fails this check as
                // well, so nothing runs until a folder has been chosen.
                if (!Directory.Exists(strFolder))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarFolderNotSelect);
                    return;
                }
                // Each station gets its own file named after its number. For example, station
                // "0012" gives "0012_sif.ini" for kind "02" and "0012_sifconf.ini" for kind "01",
                // both inside the chosen folder. The lambda returns an empty string on success and
                // a status text otherwise.
                bool? result = ExecSelected(MessageCommon.MsgWarDownloadNotSelect, MessageCommon.MsgConfTermSIFDownload, MessageCommon.MsgTransSIFDownload,
                    (SqlConn, strNo) => DownloadSif(SqlConn, strNo, strKind, Path.Combine(strFolder, strNo + ("02" == strKind ? "_sif.ini" : "_sifconf.ini"))));
                if (result == true)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermSIFDownload);
                }
                else if (result == false)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTermSIFDownloadFail);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 1台から SIF ファイルを取得し、IX 以外の端末では内容を端末の設定へ反映します。
        /// </summary>
        /// <returns>成功時は空文字、失敗時はステータス文字列</returns>
        private string DownloadSif(SQLiteConnection SqlConn, string strNo, string strKind, string strFilePath)
        {
            TerminalBaseDataList tBaseData = MainDataList.TerminalBaseList[strNo];
            string strKeyName = MainDataList.DeviceTypes[SSCommon.TBDataListRead(tBaseData, "BI_DEVICE_TYPE")].KeyName;
            bool isNoPrivateKeyFileError = false;
            // The flag is set by the download call itself. It matters only on failure, where it
            // selects the certificate error status instead of the general failure.
            if (!new NetworkCommon().SIFDownLoad(strNo, strKeyName, strKind, strFilePath, MainDataList.SupportData.iSettingfileDlThreadMax, ref isNoPrivateKeyFileError))
            {
                return isNoPrivateKeyFileError ? LanguageData.StCertificateError : LanguageData.StGridFailure;
            }
            // For "IX" stations the saved file is the whole result, and nothing is read back into
            // the local data.
            if ("IX" == SSCommon.ChkReleaseType(tBaseData))
            {
                return string.Empty;
            }

            // The station's full stored data is loaded first, so the setters below work on its
            // complete current settings and not on an empty list.
            TerminalDataList tDataList = null;
            SSCommon.SettingDataInit(ref tDataList);
            SSCommon.IsDBDataAllRead(SqlConn, strNo, ref tDataList, false, null);
            if ("02" == strKind)
            {
                Dictionary<string, List<string>> dicData;
                // A file that cannot be read is not applied, but the method still returns an empty
                // string because the download itself succeeded.
                if (SSCommon.ReadSifIniFile(strFilePath, out dicData))
                {
                    SSCommon.SetSifIniData(SqlConn, strNo, ref tDataList, dicData);
                }
            }
            else
            {
                Dictionary<string, string> dicData;
                if (SSCommon.ReadSifConfIniFile(strFilePath, out dicData))
                {
                    string status;
                    // Only the "[Periodical send]" entry is passed on. When the file has no such
                    // entry, "0" is used.
                    SSCommon.SetSifConfData(SqlConn, strNo, ref tDataList, dicData.TryGetValue("[Periodical send]", out status) ? status : "0");
                }
            }
            return string.Empty;
        }
    }
}
