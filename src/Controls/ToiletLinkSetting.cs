/*
 * Captions the toilet-link setting control: a talk-interlock on/off pair, a local-or-call recovery
 * pair, a one-row terminal table and a three-row indicator table. Headings and buttons come from
 * the language data read once into lang, and the indicator row numbers are fixed literals.
 * Afterwards, one loop empties every data cell of both tables. A failure at any step skips the
 * rest and is passed to SSCommon.MessageError.
 */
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
                // The terminal-name and IPv4/IPv6 headings share their language entries with the
                // indicator table below, so editing one entry changes both tables.
                this.lblTermTerminalName.Text = lang.DtlCommonLblTermName;
                this.lblTermIpv4Addr.Text = lang.FuLblToiletLinkAddressIpv4;
                this.lblTermIpv6Addr.Text = lang.FuLblToiletLinkAddressIpv6;
                this.btnTermSelection01.Text = lang.DtlCommonBtnSelTerm;
                this.btnTermDelete01.Text = lang.FuLblToiletLinkDelete;
                this.lblToiletIndicator.Text = lang.FuLblToiletLinkIndicator;
                this.lblIndNum.Text = lang.FuLblToiletLinkConsecutiveNo;
                this.lblIndOutputNo.Text = lang.FuLblToiletLinkContactOutNo;
                this.lblIndTerminalName.Text = lang.DtlCommonLblTermName;
                this.lblIndIpv4Addr.Text = lang.FuLblToiletLinkAddressIpv4;
                this.lblIndIpv6Addr.Text = lang.FuLblToiletLinkAddressIpv6;
                // These are fixed numbers, not language text, and the clearing loop below leaves
                // them alone because lblIndNum01 to lblIndNum03 are not in its list.
                this.lblIndNum01.Text = "1";
                this.btnIndSelection01.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete01.Text = lang.FuLblToiletLinkDelete;
                this.lblIndNum02.Text = "2";
                this.btnIndSelection02.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete02.Text = lang.FuLblToiletLinkDelete;
                this.lblIndNum03.Text = "3";
                this.btnIndSelection03.Text = lang.DtlCommonBtnSelTerm;
                this.btnIndDelete03.Text = lang.FuLblToiletLinkDelete;
                // The row cells only show by their colour whether the row can be edited; the headings name the columns.
                foreach (Label cell in new Label[] { this.lblTermChannel01, this.lblTermSelection01, this.lblTermTerminalName01,
                    this.lblTermIpv4Addr01, this.lblTermIpv6Addr01, this.lblTermDelete01,
                    this.lblIndOutputNo01, this.lblIndSelection01, this.lblIndTerminalName01, this.lblIndIpv4Addr01, this.lblIndIpv6Addr01, this.lblIndDelete01,
                    this.lblIndOutputNo02, this.lblIndSelection02, this.lblIndTerminalName02, this.lblIndIpv4Addr02, this.lblIndIpv6Addr02, this.lblIndDelete02,
                    this.lblIndOutputNo03, this.lblIndSelection03, this.lblIndTerminalName03, this.lblIndIpv4Addr03, this.lblIndIpv6Addr03, this.lblIndDelete03 })
                {
                    // Empties 24 cells: six in the terminal row (channel, selection, name, IPv4,
                    // IPv6, delete) and six in each of the three indicator rows. A cell left out
                    // of the list keeps its designer text.
                    cell.Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The constructor never rethrows, so the control is returned even if captioning
                // stopped early.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
