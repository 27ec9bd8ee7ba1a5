/*
 * Drives the main window's language menu and checks that picking French changes the support data's
 * language code, the caption file path, a reloaded dialog caption and every station's language
 * value, then switches back to English. Each instance calls EnsureSystem on the shared Program
 * fixture first.
 */
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using Xunit;

namespace SupportTool.Tests
{
    [Collection("Program")]
    public class LanguageTests
    {
        private readonly ProgramFixture m_Fx;
        public LanguageTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        /// <summary>
        /// Searches the drop-down items of every top-level menu for the one item whose text equals
        /// the caption and clicks it. Single throws if no item or more than one item has that
        /// caption.
        /// </summary>
        private void ClickLanguage(string caption)
        {
            Ui.Run(() =>
            {
                var menu = Priv.Get<MenuStrip>(m_Fx.MainForm, "msMenu");
                menu.Items.OfType<ToolStripMenuItem>().SelectMany(i => i.DropDownItems.OfType<ToolStripItem>())
                    .Single(i => i.Text == caption).PerformClick();
            });
        }

        [Fact]
        public void LanguageMenuReloadsCaptionsAndSetsTheStationsLanguage()
        {
            string cancel = XDocument.Load(m_Fx.AppPath + "/Config/DialogMemberCaption_FRE.XML").Descendants()
                .First(e => (string)e.Attribute("KEYNAME") == "DLG_CMN_BTN_CANCEL").Attribute("TEXT").Value;
            // Setting a stale caption first means the equality check below can only pass if the
            // caption was reloaded from the French file read above.
            SSConstLanguage.LanguageData.DlgCommonBtnCancel = "stale";
            try
            {
                ClickLanguage("Français");
                Assert.Equal("3", MainDataList.SupportData.Language);
                Assert.EndsWith("_FRE.XML", SSCommon.g_FileDialogCaptionList);
                Assert.Equal(cancel, SSConstLanguage.LanguageData.DlgCommonBtnCancel);
                Assert.All(MainDataList.TerminalBaseList.Values, t => Assert.Equal("3", t.TerminalData["BI_LANGUAGE_VER2"]));
            }
            finally
            {
                // English is clicked in finally so a failed assertion still leaves the shared
                // program in English for later tests.
                ClickLanguage("English");
            }
            Assert.Equal("2", MainDataList.SupportData.Language);
        }
    }
}
