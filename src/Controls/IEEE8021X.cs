/*
 * Builds the IEEE 802.1X settings panel by captioning its designer-made radio buttons, labels and
 * buttons from the current language data. The constructor only sets captions. Exceptions are
 * reported through SSCommon.MessageError with the type and method name, so the control is still
 * created even if captioning fails partway.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class IEEE8021X : UserControl
    {
        public IEEE8021X()
        {
            try
            {
                InitializeComponent();
                // The language data is read once into a local and reused for every caption.
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.rbIeeeUse.Text = lang.FuLblIeee802RdoUse;
                this.rbIeeeNotUse.Text = lang.FuLblIeee802RdoNotUse;
                this.rbTls.Text = lang.FuLblIeee802EapSystemRdoTls;
                this.rbPeap.Text = lang.FuLblIeee802EapSystemRdoPeap;
                this.lblEapUserName.Text = lang.FuLblIeee802EapUserName;
                this.lblEapPassword.Text = lang.FuLblIeee802EapPassword;
                this.lblCaAuthentication.Text = lang.FuLblIeee802CaAuthentication;
                this.lblClientAuthentication.Text = lang.FuLblIeee802ClientAuthentication;
                this.lblClientPrivateKey.Text = lang.FuLblIeee802ClientPrivateKey;
                // All three refer buttons share one caption, as do the three delete buttons below.
                this.btnCaAuthenticationRefer.Text = lang.DtlCommonBtnRefer;
                this.btnClientAuthenticationRefer.Text = lang.DtlCommonBtnRefer;
                this.btnClientPrivateKeyRefer.Text = lang.DtlCommonBtnRefer;
                this.btnCaAuthenticationDelete.Text = lang.FuLblIeee802BtnDelete;
                this.btnClientAuthenticationDelete.Text = lang.FuLblIeee802BtnDelete;
                this.btnClientPrivateKeyDelete.Text = lang.FuLblIeee802BtnDelete;
                // The upload button uses the shared common caption rather than one specific to
                // this panel.
                this.btnUpload.Text = lang.DtlCommonBtnUpLoad;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
