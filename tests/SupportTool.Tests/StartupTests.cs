/*
 * Tests the program's startup against the shipped files: the config-file and XML-version start
 * checks, the login check, restoring a deleted user setting from the install folder, and the XML
 * migration. All tests share the ProgramFixture of the "Program" collection, so xUnit runs them
 * one at a time against the same data and install folders. The migration test puts back the
 * settings file it rewrites.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using SupportTool.Commons;
using System.Windows.Forms;
using SupportTool.Displays;
using Xunit;

namespace SupportTool.Tests
{
    [Collection("Program")]
    public class StartupTests
    {
        private readonly ProgramFixture m_Fx;
        /// <summary>
        /// xUnit passes in the collection's shared fixture, so every test works on the same folders
        /// and files.
        /// </summary>
        public StartupTests(ProgramFixture fx) { m_Fx = fx; }

        [Fact]
        public void ShippedConfigAndTemplateFilesPassTheStartChecks()
        {
            // Both values are read from the fixture; this test only checks them.
            Assert.True(m_Fx.ConfigFilesExist);
            Assert.True(m_Fx.XmlVersionReplaced);
        }

        [Fact]
        public void LoginTakesTheShippedAccountAndRefusesAnother()
        {
            // Each starting value is the opposite of the expected result, so if Ui.Run throws
            // before the assignments, the assertions fail.
            bool ok = false, wrong = true;
            int boxes = -1;
            Ui.Run(() =>
            {
                using (var login = new Login())
                {
                    ok = TryLogin(login, "admin", "admin");
                    // The same form instance is reused, and TryLogin overwrites both text boxes
                    // before each check.
                    wrong = TryLogin(login, "admin", "nimda");
                    // Counted inside the delegate, before the form is disposed. Exactly one entry
                    // is expected after both attempts.
                    boxes = Ui.Boxes.Count;
                }
            });
            Assert.True(ok);
            Assert.False(wrong);
            Assert.Equal(1, boxes);
        }

        /// <summary>
        /// Sets the private txtId and txtPass controls through reflection and calls the private
        /// IsCanLogin directly, so no button or dialog result is involved. A renamed member makes
        /// GetField or GetMethod return null, and the call throws.
        /// </summary>
        private static bool TryLogin(Login login, string id, string pass)
        {
            const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;
            ((Control)typeof(Login).GetField("txtId", F).GetValue(login)).Text = id;
            ((Control)typeof(Login).GetField("txtPass", F).GetValue(login)).Text = pass;
            return (bool)typeof(Login).GetMethod("IsCanLogin", F).Invoke(login, null);
        }
    
        [Fact]
        public void StartCheckCopiesMissingUserSettingsFromTheInstallFolder()
        {
            string user = Path.Combine(m_Fx.DataPath, "Config", "ListHeaderStyle_ENG.XML");
            // Deleting the user copy makes the start check find that file missing.
            File.Delete(user);
            Assert.True(SSCommon.IsExistsConfigFiles());
            // After the check the user copy must match the install folder's copy character for
            // character.
            Assert.Equal(File.ReadAllText(Path.Combine(m_Fx.AppPath, "Config", "ListHeaderStyle_ENG.XML")), File.ReadAllText(user));
        }

        [Fact]
        public void XmlMigrationAddsTheLanguageKeyAndStopsStartupOnAForeignRoot()
        {
            string path = Path.Combine(m_Fx.DataPath, "Config", "SupportSoftSetting.XML");
            string saved = File.ReadAllText(path);
            try
            {
                var doc = XDocument.Parse(saved);
                // Removes every SYSTEM element whose KEYNAME is LANGUAGE, which gives the
                // migration something to add back.
                doc.Root.Elements("SYSTEM").Where(e => (string)e.Attribute("KEYNAME") == "LANGUAGE").Remove();
                doc.Save(path);
                Assert.True(SSCommon.ReplaceXMLFileVerstion());
                // Single throws if the migration added the key twice or not at all. The added
                // VALUE must be "1".
                Assert.Equal("1", XDocument.Load(path).Root.Elements("SYSTEM").Single(e => (string)e.Attribute("KEYNAME") == "LANGUAGE").Attribute("VALUE").Value);

                // The same parsed document, still without LANGUAGE, is saved under a different
                // root name, so the migration must report failure.
                doc.Root.Name = "Settings";
                doc.Save(path);
                Assert.False(SSCommon.ReplaceXMLFileVerstion());
            }
            finally { File.WriteAllText(path, saved); }
        }
    }
}
