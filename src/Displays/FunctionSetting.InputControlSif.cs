/*
 * Applies the input state of the SIF settings page from two pieces of form state. Whether
 * m_ReleaseType is exactly "NewIX" decides one flag. That flag shows or hides the mark labels,
 * paints the sixteen numbered rows of column labels in the editable or uneditable colour, enables
 * or disables the collected input controls through EnableControl, and enables or disables the
 * trigger grid. Separately, whether m_AssociationKey is empty decides if the sipif.ini and
 * sipif.conf.ini download and upload controls are usable. Both download file name boxes are
 * cleared on every call. Each call overwrites every property it touches, so the method can be
 * called again whenever m_ReleaseType or m_AssociationKey changes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.Controls;
using SupportTool.Forms;

namespace SupportTool.Displays
{
    public partial class FunctionSetting : ChildDisplay
    {
        /// <summary>
        /// SIF関連画面制御
        /// </summary>
        private void InputControlSif()
        {
            // Nothing here is rolled back on failure. If a control reference is null partway
            // through, properties set before that point keep their new values and the rest keep
            // their old ones.
            try
            {
                // 入力制御するコントロールリスト
                List<Control> ctrlList = new List<Control>();
                // The list gathers every control whose enabled state follows the release type, so
                // that one loop further down can apply the flag to all of them. The page-level
                // controls come first: the two SIP URI format radio buttons, the two interval unit
                // radio buttons and the interval time box.
                ctrlList.Add(this.m_SIF.rbUseSipUriFormat);
                ctrlList.Add(this.m_SIF.rbNotUseSipUriFormat);
                ctrlList.Add(this.m_SIF.rbSendIntervalUnitSec);
                ctrlList.Add(this.m_SIF.rbSendIntervalUnitMin);
                ctrlList.Add(this.m_SIF.txtSendIntervalTime);
                // Each entry of m_SifTransSettingControls adds six controls, one for each field of
                // a transfer setting row. With N entries the list holds 5 + 6N controls; for
                // example, 3 entries give 23. An empty collection leaves only the five page-level
                // controls. A null collection throws here, before any control has been changed.
                foreach (var v in this.m_SifTransSettingControls)
                {
                    // Order in the list does not matter, since every control later gets the same
                    // flag. Only the membership decides which controls are switched.
                    ctrlList.Add(v.m_txtProgramType);
                    ctrlList.Add(v.m_txtIpv4);
                    ctrlList.Add(v.m_txtIpv6);
                    ctrlList.Add(v.m_txtPortNo);
                    ctrlList.Add(v.m_cmbSsl);
                    ctrlList.Add(v.m_cmbConnectionMethod);
                }

                // The flag starts false, so any release type other than the one tested below
                // leaves the page read-only.
                bool e_Version = false; // 入力可否フラグ
                
                // 入力有可否変数を編集
                if ("NewIX" == this.m_ReleaseType)
                {
                    // The comparison is exact and case-sensitive, so "newix" or "NewIX " leaves
                    // the flag false. A null m_ReleaseType also gives false, because string
                    // equality with == handles null without throwing.
                    e_Version = true;
                }
                // The mark labels beside the field headings are shown only while the fields can be
                // edited. They are hidden in every other case, so a visible mark always goes
                // together with enabled inputs.
                this.m_SIF.lblUseSipUriFormatMark.Visible = e_Version;
                this.m_SIF.lblProgramTypeMark.Visible = e_Version;
                this.m_SIF.lblIpv4AddrMark.Visible = e_Version;
                this.m_SIF.lblIpv6AddrMark.Visible = e_Version;
                this.m_SIF.lblPortNoMark.Visible = e_Version;
                this.m_SIF.lblSslMark.Visible = e_Version;
                this.m_SIF.lblConnectionMethodMark.Visible = e_Version;

                // 入力可・不可を編集
                bool  e_Enable = e_Version; // コントロールの入力制御を行うフラグ

                // コントロールの背景色を設定
                if (e_Enable)
                {
                    // The numbered labels 01 to 16 are listed by name and are not derived from
                    // m_SifTransSettingControls. Its count therefore has no effect on how many
                    // labels are painted. A row added to the page needs a line in this branch and
                    // in the else branch.
                    this.m_SIF.lblProgramType01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblProgramType16.BackColor = SSConst.m_ColorEditable;

                    // The IPv4 address labels for rows 01 to 16 take the same editable colour as
                    // the program type labels.
                    this.m_SIF.lblIpv4Addr01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv4Addr16.BackColor = SSConst.m_ColorEditable;

                    // The IPv6 address labels for rows 01 to 16 are painted with the editable
                    // colour in the same way.
                    this.m_SIF.lblIpv6Addr01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblIpv6Addr16.BackColor = SSConst.m_ColorEditable;

                    this.m_SIF.lblIpv6Addr01.BackColor = SSConst.m_ColorEditable;

                    // The port number labels for rows 01 to 16 follow, again with the editable
                    // colour.
                    this.m_SIF.lblPortNo01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblPortNo16.BackColor = SSConst.m_ColorEditable;

                    // The SSL labels for rows 01 to 16 get the editable colour here.
                    this.m_SIF.lblSsl01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblSsl16.BackColor = SSConst.m_ColorEditable;

                    // The connection method labels for rows 01 to 16 complete the six column
                    // groups. Each group corresponds to one of the six per-row controls collected
                    // above.
                    this.m_SIF.lblConnectionMethod01.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod02.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod03.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod04.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod05.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod06.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod07.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod08.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod09.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod10.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod11.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod12.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod13.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod14.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod15.BackColor = SSConst.m_ColorEditable;
                    this.m_SIF.lblConnectionMethod16.BackColor = SSConst.m_ColorEditable;
                }
                else
                {
                    // This branch mirrors the editable branch label for label, with the uneditable
                    // colour instead. Because both branches always run over the same names, each
                    // call fully replaces the colour left by an earlier call with the other
                    // release type. A label present in only one branch would keep a stale colour
                    // after switching.
                    this.m_SIF.lblProgramType01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblProgramType16.BackColor = SSConst.m_ColorUnEditable;

                    // The IPv4 address labels for rows 01 to 16 are painted uneditable.
                    this.m_SIF.lblIpv4Addr01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv4Addr16.BackColor = SSConst.m_ColorUnEditable;

                    // The IPv6 address labels for rows 01 to 16 are painted uneditable.
                    this.m_SIF.lblIpv6Addr01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblIpv6Addr16.BackColor = SSConst.m_ColorUnEditable;

                    this.m_SIF.lblIpv6Addr01.BackColor = SSConst.m_ColorUnEditable;

                    // The port number labels for rows 01 to 16 are painted uneditable.
                    this.m_SIF.lblPortNo01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblPortNo16.BackColor = SSConst.m_ColorUnEditable;

                    // The SSL labels for rows 01 to 16 are painted uneditable.
                    this.m_SIF.lblSsl01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblSsl16.BackColor = SSConst.m_ColorUnEditable;

                    // The connection method labels for rows 01 to 16 are painted uneditable,
                    // matching the last group of the editable branch.
                    this.m_SIF.lblConnectionMethod01.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod02.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod03.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod04.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod05.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod06.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod07.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod08.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod09.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod10.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod11.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod12.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod13.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod14.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod15.BackColor = SSConst.m_ColorUnEditable;
                    this.m_SIF.lblConnectionMethod16.BackColor = SSConst.m_ColorUnEditable;
                }
                
                // 入力制御
                foreach (Control l_Ctrl in ctrlList)
                {
                    // コントロールを使用可能にする
                    this.EnableControl(l_Ctrl, e_Enable, true);
                }

                // グリッドの入力制御
                BaseGrid l_GridTrigger = this.m_SIF.gdSifSendTrigger;
                // The trigger grid is kept out of ctrlList and is switched through its own Enabled
                // property instead of EnableControl. It therefore gets only the plain enabled
                // state and none of the handling EnableControl applies to the other controls.
                l_GridTrigger.Enabled = e_Enable;
                // The selection reset runs only when the grid is disabled. An enabled grid keeps
                // whatever cell the user had selected.
                if (!e_Enable)
                {
                    // The row index is computed as the count of fixed rows plus frozen rows, so
                    // the selection lands on the first row after the header and frozen area. For
                    // example, with one fixed row and no frozen rows, this selects row 1.
                    l_GridTrigger.Select(l_GridTrigger.Rows.Fixed + l_GridTrigger.Rows.Frozen, l_GridTrigger.Cols.Frozen + l_GridTrigger.Cols.Frozen, true);
                    // After the selection has moved, setting Row and Col to -1 leaves the grid
                    // with no current cell. The disabled grid then shows no highlighted position.
                    l_GridTrigger.Row = -1; l_GridTrigger.Col = -1;
                }

                // 関連アイコン表示無し時は、非活性
                if (string.IsNullOrEmpty(m_AssociationKey))
                {
                    // With a null or empty association key, all eight ini download, upload and
                    // browse controls are disabled. This is decided only by the key and does not
                    // depend on the release type.
                    this.m_SIF.txtSifIniFile.Enabled = false;          // sipif.iniダウンロード先ファイル名
                    this.m_SIF.btnDownloadIni.Enabled = false;         // sipif.iniダウンロードボタン
                    this.m_SIF.btnRefIni.Enabled = false;              // sipifダウンロード関連づけ参照ボタン
                    this.m_SIF.btnUploadIni.Enabled = false;           // sipif.iniアップロードボタン
                    this.m_SIF.txtSifConfIniFile.Enabled = false;      // sipif.conf.iniダウンロード先ファイル名
                    this.m_SIF.btnDownloadConf.Enabled = false;        // sipif.conf.iniダウンロードボタン
                    this.m_SIF.btnUploadConf.Enabled = false;          // sipif.conf.iniアップロードボタン
                    this.m_SIF.btnRefConf.Enabled = false;             // sipif.confダウンロード関連づけ参照ボタン
                }
                else
                {
                    // Any non-empty key enables the same eight controls, whatever the release
                    // type. For example, with m_ReleaseType set to some other value and a key
                    // present, the setting fields are read-only while the ini buttons still work.
                    this.m_SIF.txtSifIniFile.Enabled = true;          // sipif.iniダウンロード先ファイル名
                    this.m_SIF.btnDownloadIni.Enabled = true;         // sipif.iniダウンロードボタン
                    this.m_SIF.btnRefIni.Enabled = true;              // sipifダウンロード関連づけ参照ボタン
                    this.m_SIF.btnUploadIni.Enabled = true;           // sipif.iniアップロードボタン
                    this.m_SIF.txtSifConfIniFile.Enabled = true;      // sipif.conf.iniダウンロード先ファイル名
                    this.m_SIF.btnDownloadConf.Enabled = true;        // sipif.conf.iniダウンロードボタン
                    this.m_SIF.btnUploadConf.Enabled = true;          // sipif.conf.iniアップロードボタン
                    this.m_SIF.btnRefConf.Enabled = true;             // sipif.confダウンロード関連づけ参照ボタン
                }

                // Both download file name boxes are cleared on every call, after either branch, so
                // a path typed earlier is discarded whenever this state is reapplied.
                this.m_SIF.txtSifIniFile.Text = string.Empty;      // sipif.iniダウンロード先ファイル名
                this.m_SIF.txtSifConfIniFile.Text = string.Empty;  // sipif.conf.iniダウンロード先ファイル名

            }
            catch (Exception)
            {
                // A bare throw passes the original exception to the caller with its stack trace
                // unchanged. Any failure above therefore leaves this method, after the partial
                // updates described at the start of the try block.
                throw;
            }
        }
    }
}
