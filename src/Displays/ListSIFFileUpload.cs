/*
 * Sends a chosen SIF file to each selected station. The two refer buttons share one handler: it
 * picks an .ini file, checks the file name's size, remembers the file's folder and writes the path
 * into the matching read-only box. The two upload buttons share another handler, which takes the
 * kind and path from the sender, checks that the file still exists and passes a per-station upload
 * delegate to ExecSelected. The tri-state result of ExecSelected decides the final message.
 */
using System;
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
    /// SIFファイルアップロード画面
    /// </summary>
    /// <remarks>
    /// 選んだ SIF 設定ファイル(種別 02)または SIF 個別設定ファイル(種別 01)を、選んだ端末へ送る。
    /// </remarks>
    public partial class ListSIFFileUpload : TerminalListDisplay
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ListSIFFileUpload()
        {
            try
            {
                InitializeComponent();
                InitializeList(LanguageData.UpLoadLblDisplayTitleSif, LanguageData.UpLoadLblText_SIF, LanguageData.TitleSIFUpload);
                this.lblSelectFile.Text = LanguageData.UpLoadLblSelectFile;
                this.lblIni.Text = LanguageData.FuLblSifIni;
                this.lblConf.Text = LanguageData.FuLblSifConfIni;
                this.btnRefIni.Text = LanguageData.SettingComBtnRefer;
                this.btnRefConf.Text = LanguageData.SettingComBtnRefer;
                this.btnUploadIni.Text = LanguageData.UpLoadBtnStart;
                this.btnUploadConf.Text = LanguageData.UpLoadBtnStart;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// 参照ボタン: 送る SIF ファイルを選びます。
        /// </summary>
        private void btnRef_Click(object sender, EventArgs e)
        {
            try
            {
                string strFilePath = string.Empty;
                // The dialog starts in the last SIF folder, which the download screen shares.
                // Cancelling returns at once and leaves the box unchanged.
                if (DialogResult.OK != SSCommon.DispOpenFileDialog(LanguageData.DlgTitleSifSelect, LanguageData.DlgFilterIniSelectDialog,
                    MainDataList.SupportData.BefSifDirectory, ref strFilePath, true, ".ini"))
                {
                    return;
                }
                // When the file name check fails, the path is dropped, and neither the box nor the
                // stored folder changes.
                if (!NetworkCommon.CheckFileNameSize(strFilePath, true, false))
                {
                    return;
                }
                // The folder is saved before the box is filled, so the next dialog on either SIF
                // screen opens there.
                MainDataList.SupportData.BefSifDirectory = Path.GetDirectoryName(strFilePath);
                SSCommon.WriteSupportSoftSettingFile();
                (sender == btnRefIni ? txtIni : txtConf).Text = strFilePath;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }

        /// <summary>
        /// アップロードボタン: 選んだ端末へ SIF ファイルを送ります。
        /// </summary>
        private void btnUpload_Click(object sender, EventArgs e)
        {
            try
            {
                SSCommon.WriteLog("Response::ListSIFFileUpload::" + MethodBase.GetCurrentMethod().Name + "::START");
                // The same sender test picks both the kind and the box, so the Ini button always
                // sends txtIni's file as kind "02" and the Conf button sends txtConf's file as
                // kind "01".
                string strKind = sender == btnUploadIni ? "02" : "01";
                string strFilePath = (sender == btnUploadIni ? txtIni : txtConf).Text;
                // Checked at click time, so a file deleted after it was chosen is caught here. An
                // empty box also fails, because File.Exists returns false for an empty path.
                if (!File.Exists(strFilePath))
                {
                    SSCommon.MessageWarning(MessageCommon.MsgWarTermSIFUploadFileExist);
                    return;
                }
                bool? result = ExecSelected(MessageCommon.MsgWarUploadNotSelect, MessageCommon.MsgConfTermSIFUpload, MessageCommon.MsgTransSIFUpload,
                    (SqlConn, strNo) =>
                    {
                        bool isNoPrivateKeyFileError = false;
                        // Every selected station receives the same file. The path and kind are
                        // captured by the lambda before ExecSelected starts.
                        if (new NetworkCommon().SIFUpLoad(strNo, strKind, strFilePath, MainDataList.SupportData.iSettingfileUlThreadMax, ref isNoPrivateKeyFileError))
                        {
                            return string.Empty;
                        }
                        return isNoPrivateKeyFileError ? LanguageData.StCertificateError : LanguageData.StGridFailure;
                    });
                // A null result shows neither the completion nor the failure message.
                if (result == true)
                {
                    SSCommon.MessageComplete(MessageCommon.MsgCompTermSIFUpload);
                }
                else if (result == false)
                {
                    SSCommon.MessageError(MessageCommon.MsgErrTermSIFUploadFail);
                }
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
