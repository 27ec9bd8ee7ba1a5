/*
 * Checks that the values the program stores, shows and loads agree with the constants and lists
 * its own code compares with. The cases cover combo values, input-check messages, help lookup,
 * list-view saves, setting-file round trips and conversions, and grouping of column keys. Each
 * test gets the shared ProgramFixture, and database reads and writes go through WithDb, whose
 * lambda receives the handle that the SSCommon calls take. Screen work runs inside Ui.Run, and the
 * message boxes it raised are compared afterwards through Ui.Boxes. Tests that build their own
 * system with CreateSystem load the fixture's system again in finally, so later tests start from
 * the same state.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using SupportTool.Transmissions;
using Xunit;
using static SupportTool.Tests.ProgramFixture;

namespace SupportTool.Tests
{
    /// <summary>The Config files say what the code that reads them means (combo values, texts, help keys).</summary>
    [Collection("Program")]
    public class DataFileTests
    {
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// xUnit builds a new instance for each test, so calling EnsureSystem here gives every test
        /// a loaded system before it runs.
        /// </summary>
        public DataFileTests(ProgramFixture fx) { m_Fx = fx; fx.EnsureSystem(); }

        [Fact]
        public void IpVersionComboStoresTheValueTheCodeComparesWith()
        {
            // The wizard's IPv4 station is shown as IPv4, and picking IPv4 stores "1".
            string stored = WithDb(c => SSCommon.DBDataRead(c, "0001", "NE_IP_VERSION"));
            // The lookup works both ways: the stored value maps to the text "IPv4", and that text
            // maps back to the constant the transmission code compares with.
            Assert.Equal("IPv4", SSCommon.GetDicsValue(ComboBoxItems.IPAddressVersion, stored));
            Assert.Equal(TransConst.IPVersion_V4, SSCommon.GetDicsStringKey(ComboBoxItems.IPAddressVersion, "IPv4"));
        }

        [Fact]
        public void RefusedValueIsReportedAsNotValid()
        {
            string msg = string.Empty;
            // A 25-character device name is refused, so the check returns false and fills msg
            // through ref.
            Assert.False(new ErrChkCommon().IsNotErrInputData("BI_DEVICE_NAME", new string('a', 25), "", ref msg));
            Assert.Contains("not valid", msg);
            // The message names the column by the Code2 of its header caption, not by its raw key.
            Assert.Contains(MainDataList.HeaderCaptions["BI_DEVICE_NAME"].Code2, msg);
        }

        [Fact]
        public void HelpForAnIpv4ColumnIsFoundThroughTheShortenedKey()
        {
            string title = Ui.Run(() =>
            {
                using (var grid = new C1FlexGrid())
                using (var help = new HelpDisplay())
                {
                    // Two columns are needed so that column 1 exists. Selecting row 0, column 1
                    // makes the named IPv4 column current when SetHelpText looks it up.
                    grid.Cols.Count = 2;
                    grid.Cols[1].Name = "NE_IPV4_SRC_ADDR";
                    grid.Select(0, 1);
                    help.SetHelpText(grid);
                    return help.Text;
                }
            });
            Assert.Contains("[IP Address]", title);
        }

        [Fact]
        public void RecordingRowOfAStationSavedFromStationViewPassesTheListViewSaveCheck()
        {
            Ui.Run(() =>
            {
                // Edit > Station View, station 0001, Function Settings > Recording, saved.
                m_Fx.OpenStationScreen("0001", "FU_REC_MODE");
                // The save handler is called with the edit flag set, as it would be after an edit
                // on the screen.
                SSCommon.g_EditFlag = true;
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
                m_Fx.MenuEdit("EDIT_LIST");
            });
            // The trigger is stored as parts joined by "&&&", so the list screen has a part to
            // edit.
            Assert.Contains("&&&", WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_REC_SUPERVISION_TRIGGER")));
            Ui.Run(() =>
            {
                var grid = ((ListRecordingSetting)m_Fx.OpenListScreen("FU_REC_MODE")).gdBase;
                int row = ProgramFixture.RowOf(grid, "0001");
                // CellEditable runs on the cell before SetData, in the same order the grid follows
                // for a user edit.
                Priv.Call(grid, "CellEditable", row, grid.Cols["FU_REC_SUPERVISION_TRIGGER_CALLING"].Index, "1");
                grid.SetData(row, "FU_REC_SUPERVISION_TRIGGER_CALLING", "1");
                Priv.Call(m_Fx.MainForm, "btnUpdate_Click");
            });
            // A single update-complete box and nothing else shows that the list-view save check
            // let the row through.
            Assert.Equal(new[] { MessageCommon.MsgCompUpdate }, Ui.Boxes);
            // Splitting "a&&&b&&&c" gives [a, b, c], and index 1 is the part the CALLING column
            // edited.
            Assert.Equal("1", WithDb(c => SSCommon.DBDataRead(c, "0001", "FU_REC_SUPERVISION_TRIGGER")).Split(new[] { "&&&" }, StringSplitOptions.None)[1]);
        }

        // Writes the only station's setting file, changes its lines with edit, and loads it with
        // File > Load Setting File (the only station is the one selected).
        private void LoadOwnFileOfTheOnlyStation(Func<IEnumerable<string>, IEnumerable<string>> edit)
        {
            string written = WithDb(c =>
            {
                SSCommon.WriteSettingFile(c, "0001", true);
                // The file is written to the path stored in the station's LoadDirectory field.
                // Backslashes become '/' so the later path calls get a uniform separator.
                return SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "LoadDirectory").Replace('\\', '/');
            });
            // The edited copy goes next to the data file under an "edited_" name, so the written
            // file is left unchanged.
            string file = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), "edited_" + Path.GetFileName(written));
            File.WriteAllLines(file, edit(File.ReadAllLines(written)));
            Ui.Run(() =>
            {
                using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                {
                    Priv.SetText(scr, "txtReference", file);
                    Priv.Call(scr, "btnLoadStart_Click");
                }
            });
        }

        [Fact]
        public void IxMvSettingFileWrittenByTheProgramLoadsBackUnchanged()
        {
            m_Fx.CreateSystem("MvBack", "txtIxmv", "1");
            try
            {
                Func<string[]> values = () => WithDb(c => new[] { SSCommon.DBDataRead(c, "0001", "DS_TIME_DISPLAY"), SSCommon.DBDataRead(c, "0001", "BI_TIMEZONE_VER2") });
                var before = values();
                string written = WithDb(c =>
                {
                    SSCommon.WriteSettingFile(c, "0001", true);
                    return SSCommon.TBDataListRead(MainDataList.TerminalBaseList["0001"], "LoadDirectory").Replace('\\', '/');
                });
                string file = Path.Combine(Path.GetDirectoryName(m_Fx.DataPath), Path.GetFileName(written));
                // The copy keeps the written file's name, and passing true lets a rerun overwrite
                // it.
                File.Copy(written, file, true);
                Ui.Run(() =>
                {
                    using (var scr = new ListSettingFileLoad { MdiParent = m_Fx.MainForm })
                    {
                        Priv.SetText(scr, "txtReference", file); // the only station is the one selected
                        Priv.Call(scr, "btnLoadStart_Click");
                    }
                });
                Assert.Equal(new[] { MessageCommon.MsgConfFileLoad }, Ui.Boxes);
                // Both values must read the same after loading as before writing, which makes the
                // write and load an exact round trip.
                Assert.Equal(before, values());
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        [Fact]
        public void IxBaOldFormatSettingFileWithoutVer2LinesIsConvertedOnLoad()
        {
            m_Fx.CreateSystem("BaOld", "txtIxba", "1");
            try
            {
                // An old-format file: no version 2 lines, the time zone and unlock sound by name, a time display before 6.
                var old = new[] { "BI_TIMEZONE=\"UTC+09:00\"", "FU_UNLOCK_SOUND=\"Tone 5\"", "DS_TIME_DISPLAY=\"0\"" };
                // Each line's key is the text before its first '='. Lines whose key ends in _VER2
                // are dropped, and a line whose key matches an entry in old is replaced by that
                // entry. For example, "BI_TIMEZONE=..." becomes "BI_TIMEZONE=\"UTC+09:00\"", and
                // every other line stays as it was.
                LoadOwnFileOfTheOnlyStation(lines => lines.Where(l => !l.Split('=')[0].EndsWith("_VER2"))
                    .Select(l => old.FirstOrDefault(o => o.Split('=')[0] == l.Split('=')[0]) ?? l));
                Assert.Equal(new[] { MessageCommon.MsgConfFileLoad }, Ui.Boxes);
                // After the load, the converted version 2 keys and the raised time display must
                // hold these values.
                Assert.Equal(new[] { "78", "6", "5" }, WithDb(c => new[] { "BI_TIMEZONE_VER2", "DS_TIME_DISPLAY", "FU_UNLOCK_SOUND_VER2" }
                    .Select(k => SSCommon.DBDataRead(c, "0001", k)).ToArray()));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        [Fact]
        public void IxDaOwnSettingFileWithSummerTimeYesKeepsItOnLoad()
        {
            m_Fx.CreateSystem("DaOwn", "txtIxda", "1");
            try
            {
                // The station's own file with summer time Yes (1), as the program writes it after that save.
                LoadOwnFileOfTheOnlyStation(lines => lines.Select(l => l.Split('=')[0] == "BI_SUMMERTIME_FLAG" ? "BI_SUMMERTIME_FLAG=\"1\"" : l));
                Assert.Equal(new[] { MessageCommon.MsgConfFileLoad }, Ui.Boxes);
                Assert.Equal("1", WithDb(c => SSCommon.DBDataRead(c, "0001", "BI_SUMMERTIME_FLAG")));
            }
            finally { m_Fx.LoadSystem(ProgramFixture.SystemName); }
        }

        [Fact]
        public void DateTimeWithAllItsPartsEmptyIsWrittenEmpty()
        {
            var db = new List<string>();
            var file = new List<string>();
            // An empty TerminalBaseDataList leaves every part of the date and time unset.
            SSCommon.WriteSettingFileDetailBI("Tbl0001", ref db, ref file, "BI_DATETIME", new TerminalBaseDataList());
            // The file must get exactly one line, with an empty value, rather than a partly filled
            // date.
            Assert.Equal(new[] { SSCommon.CreateFileFormatLine("BI_DATETIME", "") }, file);
        }

        [Fact]
        public void TransferWeeklyScheduleColumnIsGroupedUnderItsDay()
        {
            string suffix = string.Empty;
            // The trailing "_START_H" is cut off and returned through suffix, so the rest, the day
            // key, groups the hour and minute columns of that day.
            Assert.Equal("TS_WEEKLY_SCHED_TRANSFER_MON", SSCommon.ExtractionSameKey("TS_WEEKLY_SCHED_TRANSFER_MON_START_H", ref suffix));
            Assert.Equal("_START_H", suffix);
        }
    }
}
