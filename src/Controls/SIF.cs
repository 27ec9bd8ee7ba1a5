/*
 * Prepares the SIF settings panel for display by giving every label, input, combo box, radio
 * button, button and the trigger grid a font built from the shared default font. It then fills in
 * the visible texts from the language resources and colours the header and read-only cells. Next
 * it places the small marks and the upload buttons next to the controls they belong to, and draws
 * the section lines level with their headings. All of this happens in one private method of the
 * partial SIF control. The method reads sizes and positions that the designer part sets, so it has
 * to run after the child controls exist.
 */
using System;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Forms;
using Renci.SshNet;
using C1.Win.C1FlexGrid;
using System.Drawing;
using SupportTool.ConfigFiles;
using static SupportTool.Commons.SSConstLanguage;

namespace SupportTool.Controls
{
  public partial class SIF : UserControl
  {
    #region 内部メソッド - Method

    #region フォント、ラベルのテキスト初期設定

    /// <summary>
    /// フォントとラベルのテキスト初期化
    /// </summary>
    private void InitializeFontAndLabelText() {
      // The steps run in a fixed order: fonts, then texts, then background colours, then
      // positions, then lines. Positions are computed last, from each control's Location and Size
      // as they are at that moment. If some of these labels size themselves to their content, this
      // order matters: moving the layout block above the font or text block would place marks
      // against old sizes. Nothing is rolled back on failure. Every control set before an
      // exception keeps its new font, text or colour.
      try {

        #region フォント初期化

        // SIF 設定情報
        this.lblSif.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont, 14.25f);
        // The panel title just above is the only control at 14.25 points. The SIF usage and SIP
        // URI format rows here, and most of the controls below, use 9 points. Every assignment
        // creates a separate Font object from the same default font, so no two controls share one
        // instance.
        this.lblUseSif.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbUseSif.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbNotUseSif.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblUseSipUriFormat.Font          = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblUseSipUriFormatMark.Font      = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbUseSipUriFormat.Font           = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbNotUseSipUriFormat.Font        = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // The section headings use 9.75 point bold: this one, the send trigger heading, the send
        // heading and the settings file heading. Together with the title, these are exactly the
        // labels that the line shapes are aligned to at the end of the method.
        this.lblSifTransSetting.Font          = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, FontStyle.Bold);
        this.lblSifTransSettingNotes1.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes2.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes3.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes4.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes5.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes6.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingNotes7.Font    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // These labels form the header row of the sixteen-row connection table. The number column,
        // program type, IPv4, IPv6, port, SSL and connection method columns each have a caption;
        // most also have a mark and some have a range hint.
        this.lblNum.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblProgramType.Font              = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblProgramTypeMark.Font          = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblProgramTypeRange.Font         = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv4Addr.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv4AddrMark.Font             = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv4AddrRange.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv6Addr.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv6AddrMark.Font             = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblIpv6AddrRange.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblPortNo.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblPortNoMark.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblPortNoRange.Font              = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSsl.Font                      = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSslMark.Font                  = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblConnectionMethod.Font         = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblConnectionMethodMark.Font     = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // From here to row 16, each row gets the same seven controls in the same order: number
        // label, program type, IPv4 and IPv6 text boxes, port text box, SSL combo and connection
        // method combo. The suffix 01 to 16 is the row number. Adding or removing a row means
        // editing this block, the number text block, the colour blocks and the read-only label
        // block below in step.
        this.lblNum01.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType01.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr01.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr01.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo01.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl01.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod01.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // Row 02 follows the same seven-control pattern as row 01.
        this.lblNum02.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType02.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr02.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr02.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo02.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl02.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod02.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum03.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType03.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr03.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr03.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo03.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl03.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod03.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum04.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType04.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr04.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr04.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo04.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl04.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod04.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum05.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType05.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr05.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr05.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo05.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl05.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod05.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum06.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType06.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr06.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr06.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo06.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl06.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod06.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum07.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType07.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr07.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr07.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo07.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl07.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod07.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // Rows 08 to 16 repeat the pattern unchanged. The matching lblProgramType01 and similar
        // labels coloured further down get no font here.
        this.lblNum08.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType08.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr08.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr08.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo08.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl08.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod08.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum09.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType09.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr09.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr09.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo09.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl09.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod09.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum10.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType10.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr10.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr10.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo10.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl10.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod10.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum11.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType11.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr11.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr11.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo11.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl11.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod11.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum12.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType12.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr12.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr12.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo12.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl12.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod12.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum13.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType13.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr13.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr13.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo13.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl13.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod13.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum14.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType14.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr14.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr14.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo14.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl14.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod14.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum15.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType15.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr15.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr15.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo15.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl15.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod15.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblNum16.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtProgramType16.Font            = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv4Addr16.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtIpv6Addr16.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtPortNo16.Font                 = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbSsl16.Font                    = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.cmbConnectionMethod16.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifSendTrigger.Font           = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, FontStyle.Bold);
        // The send trigger grid is a C1FlexGrid. Its font is set on the Normal cell style, not on
        // the control's own Font property, so cells that take their look from that style render at
        // 9 points.
        this.gdSifSendTrigger.Styles[CellStyleEnum.Normal].Font
                                              = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // This heading is the fourth bold 9.75 point heading. The send interval label, the two
        // unit radio buttons, the interval text box, the unit label and the required mark under it
        // are all 9 points.
        this.lblSend.Font                     = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, FontStyle.Bold);
        this.lblSendInterval.Font             = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbSendIntervalUnitSec.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.rbSendIntervalUnitMin.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtSendIntervalTime.Font         = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSendIntervalUnit.Font         = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSendIntervalMark.Font         = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // The settings-file section has one bold heading. Below it are two file rows: the transfer
        // settings ini and the parameter setting conf. Each row has a label, a path text box, a
        // reference button, an upload button, a download button and a note, all at 9 points.
        this.lblSifTransSettingFile.Font      = new System.Drawing.Font(SSCommon.g_DefaultFont, 9.75f, FontStyle.Bold);
        this.lblSifTransSettingIni.Font       = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtSifIniFile.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnRefIni.Font                   = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnUploadIni.Font                = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnDownloadIni.Font              = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifTransSettingIniNote.Font   = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        // The second file row mirrors the first. Its path box, buttons and note use the same size,
        // so the two rows look alike.
        this.lblSifParamSetting.Font          = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.txtSifConfIniFile.Font           = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnRefConf.Font                  = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnUploadConf.Font               = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.btnDownloadConf.Font             = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        this.lblSifParamSettingNote.Font      = new System.Drawing.Font(SSCommon.g_DefaultFont, 9f);
        #endregion

        // タイトル
        this.lblSif.Text                      = LanguageData.DtlCmnLblTitleMark + MainDataList.TreeMenuNodes["FU_USE_SIF"].NodeText;

        // SIF 設定情報
        this.lblUseSif.Text                   = LanguageData.FuLblSifUseSif;
        // The use and not-use radio texts come from the same two resources for both the SIF usage
        // pair and the SIP URI format pair. Changing either resource relabels both pairs.
        this.rbUseSif.Text                    = LanguageData.FuLblSifRdoUse;
        this.rbNotUseSif.Text                 = LanguageData.FuLblSifRdoNotUse;
        this.lblUseSipUriFormat.Text          = LanguageData.FuLblSifUseSifUriFormat;
        // DtlCommonLblCanCopyMark is the common mark text reused for the SIP URI format row and
        // for five column headers in the table. Only the send interval field further down uses the
        // required mark instead.
        this.lblUseSipUriFormatMark.Text      = LanguageData.DtlCommonLblCanCopyMark;
        this.rbUseSipUriFormat.Text           = LanguageData.FuLblSifRdoUse;
        this.rbNotUseSipUriFormat.Text        = LanguageData.FuLblSifRdoNotUse;
        // Width passed to ZeroFillFormat for the sixteen row numbers. Each row label gets its own
        // row number (1 to 16) together with this width of 2.
        int iFixZeroLength = 2;
        this.lblNum01.Text                    = SSCommon.ZeroFillFormat(1, iFixZeroLength);
        this.lblNum02.Text                    = SSCommon.ZeroFillFormat(2, iFixZeroLength);
        this.lblNum03.Text                    = SSCommon.ZeroFillFormat(3, iFixZeroLength);
        this.lblNum04.Text                    = SSCommon.ZeroFillFormat(4, iFixZeroLength);
        this.lblNum05.Text                    = SSCommon.ZeroFillFormat(5, iFixZeroLength);
        this.lblNum06.Text                    = SSCommon.ZeroFillFormat(6, iFixZeroLength);
        this.lblNum07.Text                    = SSCommon.ZeroFillFormat(7, iFixZeroLength);
        this.lblNum08.Text                    = SSCommon.ZeroFillFormat(8, iFixZeroLength);
        this.lblNum09.Text                    = SSCommon.ZeroFillFormat(9, iFixZeroLength);
        // Rows 10 to 16 already have two digits, so the width of 2 matters only for rows 01 to 09.
        this.lblNum10.Text                    = SSCommon.ZeroFillFormat(10, iFixZeroLength);
        this.lblNum11.Text                    = SSCommon.ZeroFillFormat(11, iFixZeroLength);
        this.lblNum12.Text                    = SSCommon.ZeroFillFormat(12, iFixZeroLength);
        this.lblNum13.Text                    = SSCommon.ZeroFillFormat(13, iFixZeroLength);
        this.lblNum14.Text                    = SSCommon.ZeroFillFormat(14, iFixZeroLength);
        this.lblNum15.Text                    = SSCommon.ZeroFillFormat(15, iFixZeroLength);
        this.lblNum16.Text                    = SSCommon.ZeroFillFormat(16, iFixZeroLength);
        // The transfer settings heading is followed by seven note labels, each filled from its own
        // numbered resource, Notes1 to Notes7.
        this.lblSifTransSetting.Text          = LanguageData.FuLblSifTransSetting;
        this.lblSifTransSettingNotes1.Text    = LanguageData.FuLblSifTransSettingNotes1;
        this.lblSifTransSettingNotes2.Text    = LanguageData.FuLblSifTransSettingNotes2;
        this.lblSifTransSettingNotes3.Text    = LanguageData.FuLblSifTransSettingNotes3;
        this.lblSifTransSettingNotes4.Text    = LanguageData.FuLblSifTransSettingNotes4;
        this.lblSifTransSettingNotes5.Text    = LanguageData.FuLblSifTransSettingNotes5;
        this.lblSifTransSettingNotes6.Text    = LanguageData.FuLblSifTransSettingNotes6;
        this.lblSifTransSettingNotes7.Text    = LanguageData.FuLblSifTransSettingNotes7;
        // Column header texts for the connection table. The range hints mix SIF-specific resources
        // (IPv4, port) with shared validation messages. Program type uses DtlValidation_34 and
        // IPv6 uses DtlValidation_22, so editing those shared messages also changes these hints.
        this.lblNum.Text                      = LanguageData.FuLblSifConsecutiveNo;
        this.lblProgramType.Text              = LanguageData.FuLblSifProgramType;
        this.lblProgramTypeMark.Text          = LanguageData.DtlCommonLblCanCopyMark;
        // The program type range hint is the shared validation text DtlValidation_34, not a
        // SIF-specific resource.
        this.lblProgramTypeRange.Text         = LanguageData.DtlValidation_34;
        this.lblIpv4Addr.Text                 = LanguageData.FuLblSifIpv4;
        this.lblIpv4AddrMark.Text             = LanguageData.DtlCommonLblCanCopyMark;
        this.lblIpv4AddrRange.Text            = LanguageData.FuLblSifIpv4Range;
        this.lblIpv6Addr.Text                 = LanguageData.FuLblSifIpv6;
        this.lblIpv6AddrMark.Text             = LanguageData.DtlCommonLblCanCopyMark;
        // The IPv6 range hint reuses the shared validation text DtlValidation_22.
        this.lblIpv6AddrRange.Text            = LanguageData.DtlValidation_22;
        this.lblPortNo.Text                   = LanguageData.FuLblSifPortNo;
        this.lblPortNoMark.Text               = LanguageData.DtlCommonLblCanCopyMark;
        this.lblPortNoRange.Text              = LanguageData.FuLblSifPortNoRange;
        this.lblSsl.Text                      = LanguageData.FuLblSifSsl;
        this.lblSslMark.Text                  = LanguageData.DtlCommonLblCanCopyMark;
        this.lblConnectionMethod.Text         = LanguageData.FuLblSifConnectionMethod;
        // The connection method column has a caption and a mark but no range label, unlike the
        // program type, IPv4, IPv6 and port columns.
        this.lblConnectionMethodMark.Text     = LanguageData.DtlCommonLblCanCopyMark;

        // SIF 設定情報の背景色
        this.lblNum.BackColor                 = SSConst.m_TitleGridColor;
        // All header-row labels, including their marks and range hints, get the title grid colour,
        // starting with the number header just above. The header row then reads as one band even
        // though it is built from separate labels.
        this.lblProgramType.BackColor         = SSConst.m_TitleGridColor;
        this.lblProgramTypeMark.BackColor     = SSConst.m_TitleGridColor;
        this.lblProgramTypeRange.BackColor    = SSConst.m_TitleGridColor;
        this.lblIpv4Addr.BackColor            = SSConst.m_TitleGridColor;
        this.lblIpv4AddrMark.BackColor        = SSConst.m_TitleGridColor;
        this.lblIpv4AddrRange.BackColor       = SSConst.m_TitleGridColor;
        this.lblIpv6Addr.BackColor            = SSConst.m_TitleGridColor;
        this.lblIpv6AddrMark.BackColor        = SSConst.m_TitleGridColor;
        this.lblIpv6AddrRange.BackColor       = SSConst.m_TitleGridColor;
        this.lblPortNo.BackColor              = SSConst.m_TitleGridColor;
        this.lblPortNoMark.BackColor          = SSConst.m_TitleGridColor;
        this.lblPortNoRange.BackColor         = SSConst.m_TitleGridColor;
        this.lblSsl.BackColor                 = SSConst.m_TitleGridColor;
        this.lblSslMark.BackColor             = SSConst.m_TitleGridColor;
        this.lblConnectionMethod.BackColor    = SSConst.m_TitleGridColor;
        this.lblConnectionMethodMark.BackColor = SSConst.m_TitleGridColor;
        // The sixteen row number labels also use the title grid colour, so the number column looks
        // like a header column running down the left side of the table.
        this.lblNum01.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum02.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum03.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum04.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum05.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum06.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum07.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum08.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum09.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum10.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum11.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum12.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum13.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum14.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum15.BackColor               = SSConst.m_TitleGridColor;
        this.lblNum16.BackColor               = SSConst.m_TitleGridColor;

        // SIF 設定情報の編集不可背景色
        this.lblProgramType01.BackColor       = SSConst.m_ColorUnEditable;
        // These lblProgramType01 to 16 labels, and the IPv4, IPv6, port, SSL and connection method
        // label sets below, are separate controls from the txt and cmb inputs styled above. They
        // receive only the read-only background colour here, with no font and no text.
        this.lblProgramType02.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType03.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType04.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType05.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType06.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType07.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType08.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType09.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType10.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType11.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType12.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType13.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType14.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType15.BackColor       = SSConst.m_ColorUnEditable;
        this.lblProgramType16.BackColor       = SSConst.m_ColorUnEditable;
        // IPv4 column read-only labels, rows 01 to 16, same colour as the program type set.
        this.lblIpv4Addr01.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr02.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr03.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr04.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr05.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr06.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr07.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr08.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr09.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr10.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr11.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr12.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr13.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr14.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr15.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv4Addr16.BackColor          = SSConst.m_ColorUnEditable;
        // IPv6 column read-only labels, rows 01 to 16.
        this.lblIpv6Addr01.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr02.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr03.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr04.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr05.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr06.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr07.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr08.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr09.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr10.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr11.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr12.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr13.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr14.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr15.BackColor          = SSConst.m_ColorUnEditable;
        this.lblIpv6Addr16.BackColor          = SSConst.m_ColorUnEditable;
        // Port column read-only labels, rows 01 to 16.
        this.lblPortNo01.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo02.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo03.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo04.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo05.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo06.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo07.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo08.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo09.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo10.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo11.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo12.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo13.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo14.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo15.BackColor            = SSConst.m_ColorUnEditable;
        this.lblPortNo16.BackColor            = SSConst.m_ColorUnEditable;
        // SSL column read-only labels, rows 01 to 16.
        this.lblSsl01.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl02.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl03.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl04.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl05.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl06.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl07.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl08.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl09.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl10.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl11.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl12.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl13.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl14.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl15.BackColor               = SSConst.m_ColorUnEditable;
        this.lblSsl16.BackColor               = SSConst.m_ColorUnEditable;
        // Connection method column read-only labels, rows 01 to 16. This is the last of the six
        // sets of sixteen.
        this.lblConnectionMethod01.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod02.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod03.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod04.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod05.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod06.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod07.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod08.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod09.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod10.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod11.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod12.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod13.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod14.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod15.BackColor  = SSConst.m_ColorUnEditable;
        this.lblConnectionMethod16.BackColor  = SSConst.m_ColorUnEditable;

        // SIF 送信トリガー
        this.lblSifSendTrigger.Text           = LanguageData.FuLblSifSendTrigger;
        // The send heading and the send interval label both show FuLblSifSendInterval. The heading
        // above them shows the send trigger text.
        this.lblSend.Text                     = LanguageData.FuLblSifSendInterval;
        this.lblSendInterval.Text             = LanguageData.FuLblSifSendInterval;
        // The two unit radio buttons take their seconds and minutes captions from separate
        // resources.
        this.rbSendIntervalUnitSec.Text       = LanguageData.FuLblSifRdoTimeUnitSec;
        this.rbSendIntervalUnitMin.Text       = LanguageData.FuLblSifRdoTimeUnitMin;
        // The unit label beside the interval box is always set to the minutes text, whichever unit
        // radio button is selected at this point.
        this.lblSendIntervalUnit.Text         = LanguageData.FuLblSifTimeUnitMin;
        // The interval field is the one place in this panel marked with the required mark, not the
        // can-copy mark.
        this.lblSendIntervalMark.Text         = LanguageData.DtlCommonLblReqMark;

        // SIF 送受信設定ファイル取得
        this.lblSifTransSettingFile.Text      = LanguageData.FuLblSifIniFileTitle;
        // Texts for the transfer settings ini row. The reference, upload and download captions are
        // common button resources, shared with the conf row below.
        this.lblSifTransSettingIni.Text       = LanguageData.FuLblSifIni;
        this.btnRefIni.Text                   = LanguageData.DtlCommonBtnRefer;
        this.btnUploadIni.Text                = LanguageData.DtlCommonBtnUpLoad;
        this.btnDownloadIni.Text              = LanguageData.DtlCommonBtnDownLoad;
        this.lblSifTransSettingIniNote.Text   = LanguageData.FuLblSifIniNote;

        // SIF パラメータ設定コマンド連携設定ファイル取得
        this.lblSifParamSetting.Text          = LanguageData.FuLblSifConfIni;
        // The conf row reuses the same three common button captions as the ini row.
        this.btnRefConf.Text                  = LanguageData.DtlCommonBtnRefer;
        this.btnUploadConf.Text               = LanguageData.DtlCommonBtnUpLoad;
        this.btnDownloadConf.Text             = LanguageData.DtlCommonBtnDownLoad;
        // Both file notes show FuLblSifIniNote, so the ini and conf rows display identical note
        // text.
        this.lblSifParamSettingNote.Text      = LanguageData.FuLblSifIniNote;

        // コントロール位置調整
        int iBuffer = 3;
        // iBuffer, set to 3 just above, pulls a mark slightly left over the end of its label.
        // iMargin reuses the reference-to-upload button gap as the inset for the table column
        // marks. All positions below are computed from sizes that already reflect the fonts and
        // texts assigned above.
        int iMargin = SIF.DISTANCE_BETWEEN_REF_AND_UPLOAD;

        // 送受信設定ファイル取得情報
        int iTransSettingFileBtnX = this.btnRefIni.Location.X;
        // The upload button is placed to the right of the reference button, on the same Y, with a
        // gap of DISTANCE_BETWEEN_REF_AND_UPLOAD. For example, if the reference button is at X 400
        // with width 75 and the gap is 6, the upload button goes to X 481.
        int iTransSettingFileBtnY = this.btnRefIni.Location.Y;
        int iTransSettingFileBtnW = this.btnRefIni.Size.Width;
        // Only the upload button is moved. The download button keeps its designer position.
        this.btnUploadIni.Location = new Point(iTransSettingFileBtnX + iTransSettingFileBtnW + SIF.DISTANCE_BETWEEN_REF_AND_UPLOAD, iTransSettingFileBtnY);

        // SIF パラメータ設定コマンド連携設定ファイル取得情報
        int iProgramParamFileBtnX = this.btnRefConf.Location.X;
        // Same layout rule for the conf row: its upload button goes right after its own reference
        // button, with the same constant gap.
        int iProgramParamFileBtnY = this.btnRefConf.Location.Y;
        int iProgramParamFileBtnW = this.btnRefConf.Size.Width;
        this.btnUploadConf.Location = new Point(iProgramParamFileBtnX + iProgramParamFileBtnW + SIF.DISTANCE_BETWEEN_REF_AND_UPLOAD, iProgramParamFileBtnY);

        // SIP URI 形式使用
        int iSifTransSettingX = this.lblUseSipUriFormat.Location.X;
        // The mark's X is the label's right edge minus iBuffer, on the label's Y. For example, a
        // label at X 20 with width 150 puts the mark at 167, 3 pixels into the label's width.
        int iSifTransSettingY = this.lblUseSipUriFormat.Location.Y;
        int iSifTransSettingW = this.lblUseSipUriFormat.Size.Width;
        this.lblUseSipUriFormatMark.Location = new Point(iSifTransSettingX + iSifTransSettingW - iBuffer, iSifTransSettingY);

        // SIF 設定情報
        int iSifParamSettingX = this.lblProgramType.Location.X + this.lblProgramType.Size.Width - this.lblProgramTypeMark.Size.Width;
        // The column mark's right edge is placed iMargin inside the header's right edge, and its
        // centre sits four fifths of the way down the header. Integer division runs left to right:
        // with a header at Y 50 and height 32, 32/5 is 6, then 6*4 is 24, and a mark of height 12
        // gives 50 + 24 - 6 = 68.
        int iSifParamSettingY = this.lblProgramType.Location.Y + this.lblProgramType.Size.Height / 5 * 4 - this.lblProgramTypeMark.Size.Height / 2;
        this.lblProgramTypeMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);
        // The IPv4, IPv6, port and SSL marks follow the same right-edge and four-fifths rule
        // against their own headers, reusing the two working variables.
        iSifParamSettingX = this.lblIpv4Addr.Location.X + this.lblIpv4Addr.Size.Width - this.lblIpv4AddrMark.Size.Width;
        iSifParamSettingY = this.lblIpv4Addr.Location.Y + this.lblIpv4Addr.Size.Height / 5 * 4 - this.lblIpv4AddrMark.Size.Height / 2;
        this.lblIpv4AddrMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);
        iSifParamSettingX = this.lblIpv6Addr.Location.X + this.lblIpv6Addr.Size.Width - this.lblIpv6AddrMark.Size.Width;
        iSifParamSettingY = this.lblIpv6Addr.Location.Y + this.lblIpv6Addr.Size.Height / 5 * 4 - this.lblIpv6AddrMark.Size.Height / 2;
        this.lblIpv6AddrMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);
        iSifParamSettingX = this.lblPortNo.Location.X + this.lblPortNo.Size.Width - this.lblPortNoMark.Size.Width;
        iSifParamSettingY = this.lblPortNo.Location.Y + this.lblPortNo.Size.Height / 5 * 4 - this.lblPortNoMark.Size.Height / 2;
        // Port mark. Its X and Y come from lblPortNo's own location and size, so it stays with its
        // header if that header is moved or resized.
        this.lblPortNoMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);
        iSifParamSettingX = this.lblSsl.Location.X + this.lblSsl.Size.Width - this.lblSslMark.Size.Width;
        iSifParamSettingY = this.lblSsl.Location.Y + this.lblSsl.Size.Height / 5 * 4 - this.lblSslMark.Size.Height / 2;
        this.lblSslMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);
        // The connection method mark uses three quarters of the header height instead of four
        // fifths. For a header of height 30, 30/4 truncates to 7 and 7*3 gives 21, so the mark's
        // centre lands 21 pixels below the header's top rather than 22.5.
        iSifParamSettingX = this.lblConnectionMethod.Location.X + this.lblConnectionMethod.Size.Width - this.lblConnectionMethodMark.Size.Width;
        iSifParamSettingY = this.lblConnectionMethod.Location.Y + this.lblConnectionMethod.Size.Height / 4 * 3 - this.lblConnectionMethodMark.Size.Height / 2;
        this.lblConnectionMethodMark.Location = new Point(iSifParamSettingX - iMargin, iSifParamSettingY);

        // SIF 送信トリガー、SIF 送信間隔
        int iSifSendIntervalX = this.lblSendInterval.Location.X;
        // The send interval required mark uses the same rule as the SIP URI mark: on the label's
        // Y, iBuffer pixels left of the label's right edge.
        int iSifSendIntervalY = this.lblSendInterval.Location.Y;
        int iSifSendIntervalW = this.lblSendInterval.Size.Width;
        this.lblSendIntervalMark.Location = new Point(iSifSendIntervalX + iSifSendIntervalW - iBuffer, iSifSendIntervalY);

        #region 罫線の位置調整

        // Each line shape is made horizontal by giving Y2 the same value as Y1. Y1 is the vertical
        // middle of its heading, using integer halving: a heading at Y 10 with height 25 puts the
        // line at 10 + 12 = 22. Only the Y values change; the X extents stay as designed.
        this.lineShape1.Y1 = lblSif.Location.Y + lblSif.Height/2;
        this.lineShape1.Y2 = this.lineShape1.Y1;
        // The transfer settings heading gets the second line.
        this.lineShape2.Y1 = lblSifTransSetting.Location.Y + lblSifTransSetting.Height / 2;
        this.lineShape2.Y2 = this.lineShape2.Y1;
        // The third and fourth lines follow the send trigger and send headings, so both send
        // sections are separated even though they sit close together.
        this.lineShape3.Y1 = lblSifSendTrigger.Location.Y + lblSifSendTrigger.Height / 2;
        this.lineShape3.Y2 = this.lineShape3.Y1;
        this.lineShape4.Y1 = lblSend.Location.Y + lblSend.Height / 2;
        this.lineShape4.Y2 = this.lineShape4.Y1;
        // The last line runs level with the settings-file heading, matching the four bold headings
        // plus the title.
        this.lineShape5.Y1 = lblSifTransSettingFile.Location.Y + lblSifTransSettingFile.Height / 2;
        this.lineShape5.Y2 = this.lineShape5.Y1;
        #endregion
      } catch (Exception) {
        // The exception is rethrown with its original stack trace, so the caller sees the first
        // failing assignment. Controls already updated keep their new state.
        throw;
      }
    }
    #endregion

    #endregion
  }
}
