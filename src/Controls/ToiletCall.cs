/*
 * Captions the toilet-call setting control from the language data. That covers three setting
 * labels with their select and delete buttons, a restoration heading, and ten numbered notice
 * rows, each with its own select and delete buttons. Every caption is assigned after
 * InitializeComponent has created the controls, and the numbered rows are then filled by a loop
 * over two parallel label arrays. Any exception stops the remaining assignments and is passed to
 * SSCommon.MessageError with the class and method name.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using SupportTool.Commons;

namespace SupportTool.Controls
{
    public partial class ToiletCall : UserControl
    {
        public ToiletCall()
        {
            try
            {
                InitializeComponent();
                // Read once, so every caption below comes from the same language object.
                SSConstLanguage lang = SSConstLanguage.LanguageData;
                this.lblToiletCallSetting1.Text = lang.FuLblToiletCallSetting1;
                this.lblToiletCallSetting2.Text = lang.FuLblToiletCallSetting2;
                this.lblToiletCallSetting3.Text = lang.FuLblToiletCallSetting3;
                this.lblRestorationNoticeSetting.Text = lang.FuLblToiletCallRestorationSetting;
                // Every select button shares DtlCommonBtnSelTerm and every delete button shares
                // FuLblToiletCallDelete, so changing either entry relabels all thirteen pairs.
                this.btnSelectTerminal1.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete1.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal2.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete2.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal3.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete3.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal01.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete01.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal02.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete02.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal03.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete03.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal04.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete04.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal05.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete05.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal06.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete06.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal07.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete07.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal08.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete08.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal09.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete09.Text = lang.FuLblToiletCallDelete;
                this.btnSelectTerminal10.Text = lang.DtlCommonBtnSelTerm;
                this.btnDelete10.Text = lang.FuLblToiletCallDelete;
                // Each notice row is labelled with its number; its delete cell only shows by its colour whether the row can be edited.
                Label[] selectionCells = { this.lblTerminalSelection01, this.lblTerminalSelection02, this.lblTerminalSelection03, this.lblTerminalSelection04,
                    this.lblTerminalSelection05, this.lblTerminalSelection06, this.lblTerminalSelection07, this.lblTerminalSelection08,
                    this.lblTerminalSelection09, this.lblTerminalSelection10 };
                // Must hold exactly as many entries as selectionCells, in the same row order,
                // because the loop indexes both arrays with the same i.
                Label[] deleteCells = { this.lblDelete01, this.lblDelete02, this.lblDelete03, this.lblDelete04, this.lblDelete05,
                    this.lblDelete06, this.lblDelete07, this.lblDelete08, this.lblDelete09, this.lblDelete10 };
                for (int i = 0; i < selectionCells.Length; i++)
                {
                    // Rows are numbered from one while the array starts at zero: i = 0 puts "1" on
                    // lblTerminalSelection01, and i = 9 puts "10" on lblTerminalSelection10.
                    selectionCells[i].Text = (i + 1).ToString();
                    deleteCells[i].Text = string.Empty;
                }
            }
            catch (Exception ex)
            {
                // The catch wraps the whole body, so a failure part-way through leaves the later
                // captions at their designer values.
                SSCommon.MessageError(this.GetType().Name, MethodBase.GetCurrentMethod().Name, ex);
            }
        }
    }
}
