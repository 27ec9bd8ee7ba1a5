using System;
using System.Data.SQLite;
using System.IO;
using SupportTool.Commons;
using SupportTool.ConfigFiles;
using SupportTool.Dialogs;
using SupportTool.Displays;
using SupportTool.Sql;
using System.Windows.Forms;
using Xunit;

namespace SupportTool.Tests
{
    /// <summary>
    /// Starts the program's static state the way Program.Main does, with the program data folder in a temp folder.
    /// </summary>
    public class ProgramFixture : IDisposable
    {
        public string DataPath { get; }
        public string AppPath { get; } = Path.GetDirectoryName(typeof(ProgramFixture).Assembly.Location);
        public bool ConfigFilesExist { get; }
        public bool XmlVersionReplaced { get; }
        public string Language { get; }

        public ProgramFixture()
        {
            DataPath = Path.Combine(Path.GetTempPath(), "sst-" + Guid.NewGuid().ToString("N"), "TalsaNia");
            SSCommon.g_ProgramDataPath = DataPath;
            SSCommon.HiddenCreateFolder(DataPath);
            MainDataList.SupportData.bWriteLog = true;
            Language = SSCommon.SetSystemLanguage();
            SSCommon.g_DefaultFont = "Arial Unicode MS";
            ConfigFilesExist = SSCommon.IsExistsConfigFiles();
            SSCommon.g_ApplicationPath = AppPath;
            XmlVersionReplaced = SSCommon.ReplaceXMLFileVerstion();
            SSCommon.g_LoadSystemDirectry = SSCommon.LoadFileSupportSoft();
            SSCommon.LoadReadOnlyFile();
            SSCommon.g_LoadSystemDirectry = string.Empty;
            LanguageCommon.g_DisplayLanguage = Language;
            MainDataList.SupportData.Language = Language;
            LanguageCommon.ChangeLanguage(null);
        }

        private Parent m_Parent;
        /// <summary>The main window, built after the login window as the program does (neither is shown).</summary>
        public Parent MainForm => m_Parent ?? (m_Parent = Ui.Run(() =>
        {
            new Login().Dispose(); // loads the shared icons the screens use
            var p = new Parent();
            var h = p.Handle; // Invoke needs the handle; the window stays hidden
            return p;
        }));

        /// <summary>On the UI thread: a click on the tree node of <paramref name="key"/> opens its List View screen, as after the program's start.</summary>
        public Form OpenListScreen(string key)
        {
            var tree = Priv.Get<TreeView>(MainForm, "SysConfTreeMenu");
            var h = tree.Handle;
            SSCommon.g_EditFlag = false; // no edit of an earlier screen pending
            if (MainForm.MdiChildren.Length == 0) // the tree replaces the screen shown
                MainForm.SwitchShowChildForm(new ShowMessage("", "", System.Drawing.Color.Red), SSConst.MainPanel.None);
            var node = tree.Nodes.Find(key, true)[0];
            tree.SelectedNode = node;
            Priv.Call(MainForm, "SysConfTreeMenu_NodeMouseClick", tree, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
            return MainForm.MdiChildren[0];
        }

        /// <summary>On the UI thread: the Edit menu's command <paramref name="key"/> (EDIT_TERMINAL, EDIT_LIST), as a click on its item.</summary>
        public void MenuEdit(string key) =>
            Priv.Call(MainForm, "MenuEdit_Click", System.Linq.Enumerable.First(MainDataList.MainMenuItems, kv => kv.Value == key).Key, EventArgs.Empty);

        /// <summary>On the UI thread: Edit > Station View, station <paramref name="no"/>, then the screen of tree node <paramref name="key"/>.</summary>
        public Form OpenStationScreen(string no, string key)
        {
            MenuEdit("EDIT_TERMINAL");
            Priv.Get<ComboBox>(MainForm.m_SelTerPanel, "cmbTerNumber").Text = no;
            Priv.Call(MainForm.m_SelTerPanel, "btnExe_Click");
            return OpenListScreen(key);
        }

        /// <summary>The number of the loaded system's station of <paramref name="model"/> (its only one).</summary>
        public static string NumberOf(string model) => System.Linq.Enumerable.Single(MainDataList.TerminalBaseList.Keys,
            k => MainDataList.DeviceTypes[MainDataList.TerminalBaseList[k].TerminalData["BI_DEVICE_TYPE"]].KeyName == model);

        /// <summary>On the UI thread: edits a grid cell as F2 and its editor do: <paramref name="value"/> is picked in a combo, else typed (a null editor: the cell refused the edit).</summary>
        public static void EditCell(C1.Win.C1FlexGrid.C1FlexGridBase grid, int row, int col, string value)
        {
            grid.Select(row, col);
            Priv.Call(grid, "OnKeyDown", new KeyEventArgs(Keys.F2));
            if (grid.Editor is ComboBox cb) cb.SelectedItem = value; else grid.Editor.Text = value;
            grid.FinishEditing();
        }

        /// <summary>The grid row of station <paramref name="nodeNo"/> on a List View screen.</summary>
        public static int RowOf(C1.Win.C1FlexGrid.C1FlexGridBase grid, string nodeNo) =>
            System.Linq.Enumerable.First(System.Linq.Enumerable.Range(grid.Rows.Fixed, grid.Rows.Count - grid.Rows.Fixed),
                r => Convert.ToString(grid.GetData(r, "BI_NODE_NO")) == nodeNo);

        /// <summary>Stores key/value pairs in station <paramref name="nodeNo"/>'s table, as a save of those values leaves them; returns the rows changed.</summary>
        public static int Store(SQLiteConnection c, string nodeNo, params string[] keyValues)
        {
            int changed = 0;
            for (int i = 0; i < keyValues.Length; i += 2)
                using (var cmd = new SQLiteCommand("UPDATE Tbl" + nodeNo + " SET VALUE = @value WHERE KEYNAME = @key", c))
                {
                    cmd.Parameters.AddWithValue("@key", keyValues[i]);
                    cmd.Parameters.AddWithValue("@value", keyValues[i + 1]);
                    changed += cmd.ExecuteNonQuery();
                }
            return changed;
        }

        /// <summary>Runs <paramref name="f"/> on an open connection to the loaded system's database.</summary>
        public static T WithDb<T>(Func<SQLiteConnection, T> f)
        {
            SQLiteConnection c = SQLCommon.OpenDataBese(true);
            try { return f(c); }
            finally { SQLCommon.CloseDataBese(ref c); }
        }

        public const string SystemName = "Site01";
        public string SystemPath => DataPath + "\\SystemData\\" + SystemName;
        public string DbPath => DataPath + "\\SystemData\\NewIXSystem" + SystemName + ".db";
        private bool m_Created;

        /// <summary>Creates (once) and loads the system <see cref="SystemName"/>: 2 IX-MV7, 1 IX-DV, IPv4.</summary>
        public void EnsureSystem()
        {
            if (m_Created) return;
            CreateSystem(SystemName, "txtIxmv7", "2", "txtIxdv", "1");
            m_Created = true;
        }

        /// <summary>
        /// Creates and loads a system the way the New System wizard's OK does, with the given station counts
        /// (count box, count, ...).
        /// </summary>
        public void CreateSystem(string name, params string[] counts)
        {
            var parent = MainForm;
            Ui.Run(() =>
            {
                using (var dlg = new NewSystemCreate(parent, true))
                {
                    Priv.SetText(dlg, "txtSysName", name);
                    Priv.SetText(dlg, "txtComp", "Builder Co");
                    Priv.SetText(dlg, "txtData", "Data Co");
                    Priv.SetText(dlg, "txtCall", "Call Co");
                    Priv.SetText(dlg, "txtSystemId", "installer1");
                    Priv.SetText(dlg, "txtSystemPassword", "secret123");
                    for (int i = 0; i < counts.Length; i += 2) Priv.SetText(dlg, counts[i], counts[i + 1]);
                    dlg.rbWizardNotUse.Checked = true;
                    dlg.Shown += (s, e) => dlg.BeginInvoke((MethodInvoker)(() =>
                    {
                        Priv.Call(dlg, "btnOk_Click");
                        if (dlg.Visible) dlg.Close();
                    }));
                    dlg.ShowDialog();
                }
            });
        }

        /// <summary>Loads a system as File > Open System does.</summary>
        public void LoadSystem(string name)
        {
            Ui.Run(() =>
            {
                using (var dlg = new SystemSelect(MainForm, true))
                {
                    Priv.Get<ComboBox>(dlg, "cmbSystem").SelectedItem = name;
                    Priv.Call(dlg, "btnExe_Click");
                }
            });
        }

        /// <summary>Copies the created system's folder and database under another name (a second system on disk).</summary>
        public void CopySystem(string name)
        {
            string src = Path.Combine(DataPath, "SystemData", SystemName), dst = Path.Combine(DataPath, "SystemData", name);
            foreach (var d in Directory.GetDirectories(src, "*", SearchOption.AllDirectories))
                Directory.CreateDirectory(dst + d.Substring(src.Length));
            foreach (var f in Directory.GetFiles(src, "*", SearchOption.AllDirectories))
                File.Copy(f, dst + f.Substring(src.Length), true);
            File.Copy(Path.Combine(DataPath, "SystemData", "NewIXSystem" + SystemName + ".db"),
                Path.Combine(DataPath, "SystemData", "NewIXSystem" + name + ".db"), true);
        }

        public void Dispose()
        {
            if (Environment.GetEnvironmentVariable("SST_KEEP") != null) return;
            try { Directory.Delete(Path.GetDirectoryName(DataPath), true); } catch (IOException) { }
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture> { }
}
