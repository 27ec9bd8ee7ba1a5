using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class ToiletLinkSetting : UserControl
    {
        public ToiletLinkSetting()
        {
            try
            {
                InitializeComponent();
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblToiletLinkTerminal.Text = lang.FuLblToiletLinkTerminal;
                this.lblCallInterlock.Text = lang.FuLblToiletLinkTalkConnectedFunc;
                this.rbInterlockOn.Text = lang.FuLblToiletLinkTalkConnectedFuncRdoYes;
                this.rbInterlockOff.Text = lang.FuLblToiletLinkTalkConnectedFuncRdoNo;
                this.lblRecoveryMethod.Text = lang.FuLblToiletLinkRecovery;
                this.rbLocalRecovery.Text = lang.FuLblToiletLinkRecoveryRdoLocal;
                this.rbCallRecovery.Text = lang.FuLblToiletLinkRecoveryRdoCall;
                this.lblTermChannel.Text = lang.FuLblToiletLinkChannel;
                this.lblTermTerminalName.Text = lang.DtlCommonLblTermName;
                this.btnTermSelection01.Text = lang.DtlCommonBtnSelTerm;
                this.btnTermDelete01.Text = lang.FuLblToiletLinkDelete;
                this.lblToiletIndicator.Text = lang.FuLblToiletLinkIndicator;
                this.lblIndNum.Text = lang.FuLblToiletLinkConsecutiveNo;
                this.lblIndOutputNo.Text = lang.FuLblToiletLinkContactOutNo;
                this.lblIndTerminalName.Text = lang.DtlCommonLblTermName;
                this.lblIndNum01.Text = "1";
                this.btnIndSelection01.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete01.Text = lang.FuLblToiletLinkDelete;
                this.lblIndNum02.Text = "2";
                this.btnIndSelection02.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete02.Text = lang.FuLblToiletLinkDelete;
                this.lblIndNum03.Text = "3";
                this.btnIndSelection03.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete03.Text = lang.FuLblToiletLinkDelete;
            }
            catch (Exception ex)
            {
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
