using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.Kernel;
using Xunit;

namespace BRIROVIA.Tests
{
    public class LoginTests
    {
        [Fact]
        public void EmptyUserNameIsRefusedWhenNoServerAnswers()
        {
            ConfigHelper.SaveAppSetting("ServerUrl", "http://127.0.0.1:1");
            RegistryHelper.SaveAppSetting("loginToken", "");
            Program.InitGlobalSettings();
            using (Frm_Login login = new Frm_Login())
            {
                login.Show();
                Assert.Equal("设备编码: " + GlobalSettings.clientID, Ui.Get<LinkLabel>(login, "lb_devNum").Text);
                Button btn = Ui.Get<Button>(login, "btn_login");
                Assert.True(Ui.WaitFor(() => btn.Text == "登录"));
                btn.PerformClick();
                Assert.Equal("用户名不能为空!", Ui.Get<Label>(login, "lb_hint").Text);
            }
        }
    }
}
