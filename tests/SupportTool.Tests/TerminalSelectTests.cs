/*
 * Tests the station picker dialog: which stations each mode lists, and how it enforces a maximum
 * number of checked stations. Listed opens the dialog modally and reads the list from the Shown
 * handler. It then closes the dialog, so ShowDialog returns. The program's own station number is a
 * static value, so it is swapped in for the call and restored in finally.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using SupportTool.Commons;
using SupportTool.Dialogs;
using Xunit;

namespace SupportTool.Tests
{
    [Collection("Program")]
    public class TerminalSelectTests
    {
        public TerminalSelectTests(ProgramFixture fx) { fx.EnsureSystem(); }

        /// <summary>Opens the dialog (2 IX-MV7 = 0001, 0002; 1 IX-DV = 0003) and returns the listed station numbers.</summary>
        private static List<string> Listed(TerminalSelectMode mode, string own = "")
        {
            var rows = new List<string>();
            // g_TerminalNumber is static and shared with other tests, so the old value is put back
            // even if the dialog fails.
            string before = SSCommon.g_TerminalNumber;
            SSCommon.g_TerminalNumber = own;
            try
            {
                Ui.Run(() =>
                {
                    using (var dlg = new TerminalSelect(null, mode))
                    {
                        dlg.Shown += (s, e) =>
                        {
                            // The ListView item names are the station numbers. They are read once
                            // the dialog has been shown.
                            rows.AddRange(Priv.Get<ListView>(dlg, "lvList").Items.Cast<ListViewItem>().Select(i => i.Name));
                            dlg.Close();
                        };
                        dlg.ShowDialog();
                    }
                });
            }
            finally { SSCommon.g_TerminalNumber = before; }
            return rows;
        }

        [Fact]
        public void ListsOnlyTheStationsOfTheModesKinds()
        {
            Assert.Equal(new[] { "0001", "0002", "0003" }, Listed(TerminalSelectMode.ALL));
            Assert.Equal(new[] { "0001", "0002" }, Listed(TerminalSelectMode.INTERPHONE));
            Assert.Equal(new[] { "0003" }, Listed(TerminalSelectMode.DOORPHONE));
            // With own station "0001" and ExcludeOwn, the interphone list of 0001 and 0002 shrinks
            // to 0002.
            Assert.Equal(new[] { "0002" }, Listed(TerminalSelectMode.INTERPHONE | TerminalSelectMode.ExcludeOwn, "0001"));
        }

        [Fact]
        public void RefusesMoreStationsThanAllowed()
        {
            // closed stays null if Shown never runs, and Assert.False then fails.
            bool? closed = null;
            List<string> result = null;
            Ui.Run(() =>
            {
                using (var dlg = new TerminalSelect(null, TerminalSelectMode.ALL, "", true) { SelectMaxTerm = 1 })
                {
                    dlg.Shown += (s, e) =>
                    {
                        var items = Priv.Get<ListView>(dlg, "lvList").Items.Cast<ListViewItem>().ToList();
                        // Two stations are checked against a limit of 1. The first OK must be
                        // refused with one message box while the dialog stays open. After the
                        // second station is unchecked, the second OK closes the dialog with only
                        // 0001.
                        items[0].Checked = items[1].Checked = true;
                        Priv.Call(dlg, "btnOK_Click");
                        closed = !dlg.Visible;
                        items[1].Checked = false;
                        Priv.Call(dlg, "btnOK_Click");
                    };
                    dlg.ShowDialog();
                    // SelectDevices is read after ShowDialog returns and before the dialog is
                    // disposed.
                    result = dlg.SelectDevices;
                }
            });
            Assert.False(closed);
            Assert.Single(Ui.Boxes);
            Assert.Equal(new[] { "0001" }, result);
        }
    }
}
