using System.Reflection;
using System.Windows.Forms;
using SupportTool.Displays;
using Xunit;

namespace SupportTool.Tests
{
    [Collection("Program")]
    public class StartupTests
    {
        private readonly ProgramFixture m_Fx;
        public StartupTests(ProgramFixture fx) { m_Fx = fx; }

        [Fact]
        public void ShippedConfigAndTemplateFilesPassTheStartChecks()
        {
            Assert.True(m_Fx.ConfigFilesExist);
            Assert.True(m_Fx.XmlVersionReplaced);
        }

        [Fact]
        public void LoginTakesTheShippedAccountAndRefusesAnother()
        {
            bool ok = false, wrong = true;
            int boxes = -1;
            Ui.Run(() =>
            {
                using (var login = new Login())
                {
                    ok = TryLogin(login, "admin", "admin");
                    wrong = TryLogin(login, "admin", "nimda");
                    boxes = Ui.Boxes.Count;
                }
            });
            Assert.True(ok);
            Assert.False(wrong);
            Assert.Equal(1, boxes);
        }

        private static bool TryLogin(Login login, string id, string pass)
        {
            const BindingFlags F = BindingFlags.NonPublic | BindingFlags.Instance;
            ((Control)typeof(Login).GetField("txtId", F).GetValue(login)).Text = id;
            ((Control)typeof(Login).GetField("txtPass", F).GetValue(login)).Text = pass;
            return (bool)typeof(Login).GetMethod("IsCanLogin", F).Invoke(login, null);
        }
    }
}
