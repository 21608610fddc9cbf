/*
 * Tests the login window as Program.Main sets it up, against the local ServerFixture or against a
 * local port where nothing answers. Open writes the server address, saved token and encrypted
 * account list, runs Program.InitGlobalSettings and builds the form, so each test starts from the
 * saved state it chooses. Dispose blanks the token and account keys afterwards. When reaches
 * dialogs that open modally: a WinForms timer polls Application.OpenForms and acts on the first
 * visible match. Printed reads captcha texts and SMS codes from the server's log, and Users
 * decrypts the stored account list; When and Printed are also used by ForgetPwdTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.Kernel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace BRIROVIA.Tests
{
    public class LoginTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture server;

        public LoginTests(ServerFixture server)
        {
            this.server = server;
            // The test host has no ClientUpdateStatus.ini (local version 0), so offer version 0.
            Offer("0", "0");
        }

        public void Dispose()
        {
            // The command-line token is a static global, so it is cleared to keep one test's token
            // from reaching the next.
            GlobalSettings.external_login_token = "";
            foreach (string key in new[] { "loginToken", "UserList", "loginUserName" })
                RegistryHelper.SaveAppSetting(key, "");
        }

        void Offer(string code, string force)
        {
            // The server hands out version.json as the latest client; code becomes version_code
            // and force becomes force_flag, both as strings.
            File.WriteAllText(Path.Combine(server.DataDir, "version.json"), JsonConvert.SerializeObject(new { version_code = code, version_name = "2.3.2",
                version_des = "", download_url = "/download/setup.exe", nas_download_url = "", force_flag = force }));
        }

        /// <summary>Frm_Login as Program.Main starts it, with the given saved token and account list.</summary>
        internal static Frm_Login Open(string url, string token = "", string users = "", bool show = true)
        {
            // The address goes to config and the token and account list go to the registry, all
            // before InitGlobalSettings runs and the form is built.
            ConfigHelper.SaveAppSetting("ServerUrl", url);
            RegistryHelper.SaveAppSetting("loginToken", token);
            RegistryHelper.SaveAppSetting("UserList", users);
            Program.InitGlobalSettings();
            Frm_Login login = new Frm_Login();
            // show = false lets a caller open the form with ShowDialog instead.
            if (show)
                login.Show();
            return login;
        }

        /// <summary>Runs act on the first visible T once it is shown; from a timer, so also inside a modal loop.</summary>
        internal static void When<T>(Func<T, bool> ready, Action<T> act) where T : Form
        {
            // A Forms timer ticks on the UI thread, including while a modal dialog pumps messages;
            // it stops before act, so act runs at most once, and it keeps ticking if no form ever
            // matches.
            Timer timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ready lets a caller wait for a particular state of the form, not just for it to
                // appear.
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && ready(f));
                if (form != null)
                {
                    timer.Stop();
                    act(form);
                }
            };
            timer.Start();
        }

        /// <summary>The last value the server printed after the prefix (captcha texts, SMS codes).</summary>
        internal static string Printed(ServerFixture server, string prefix, int count = 1)
        {
            string[] lines = null;
            // Polls the log until at least count lines start with the prefix, so count 2 waits for
            // a second captcha after a refresh; the lines are captured inside the predicate, so
            // the newest match is available afterwards.
            Assert.True(Ui.WaitFor(() => (lines = server.Log.ToString().Split('\n').Where(l => l.StartsWith(prefix)).ToArray()).Length >= count));
            // The value is the last space-separated word of the newest matching line.
            return lines.Last().Trim().Split(' ').Last();
        }

        static List<LoginUser> Users()
        {
            // UserList holds encrypted JSON, which is decrypted and deserialized into LoginUser
            // entries.
            return JsonConvert.DeserializeObject<List<LoginUser>>(EncryptHelper.DecryptString(RegistryHelper.GetAppSetting("UserList")));
        }

        /// <summary>The text of the newest visible toast.</summary>
        static string Toast()
        {
            // LastOrDefault takes the most recently opened visible toast; the result is null when
            // none is shown.
            Frm_MessageBoxEx toast = Application.OpenForms.OfType<Frm_MessageBoxEx>().LastOrDefault(f => f.Visible);
            return toast == null ? null : Ui.Get<Label>(toast, "lb_msg").Text;
        }

        [Fact]
        public void EmptyUserNameAndPasswordAreRefusedWhenNoServerAnswers()
        {
            // Nothing listens at this port, so the form's server calls fail and only its local
            // checks can answer.
            using (Frm_Login login = Open("http://127.0.0.1:1"))
            {
                Assert.Equal("设备编码: " + GlobalSettings.clientID, Ui.Get<LinkLabel>(login, "lb_devNum").Text);
                Button btn = Ui.Get<Button>(login, "btn_login");
                Label hint = Ui.Get<Label>(login, "lb_hint");
                // Clicks are tested only once the button shows its login text, after the form's
                // start-up work.
                Assert.True(Ui.WaitFor(() => btn.Text == "登录"));
                btn.PerformClick();
                Assert.Equal("用户名不能为空!", hint.Text);
                Ui.Get<TextBox>(login, "te_phone").Text = "zhangsan";
                // Typing a user name hides the earlier hint.
                Assert.False(hint.Visible);
                btn.PerformClick();
                Assert.Equal("密码不能为空!", hint.Text);
            }
        }

        [Fact]
        public void WrongPasswordShowsCaptchaThenEnterLogsIn()
        {
            // HomeUrl is cleared, so the check at the end shows that login saved the page sent by
            // the server.
            ConfigHelper.SaveAppSetting("HomeUrl", "");
            using (Frm_Login login = Open(server.Url))
            {
                Button btn = Ui.Get<Button>(login, "btn_login");
                Label hint = Ui.Get<Label>(login, "lb_hint");
                TextBox pwd = Ui.Get<TextBox>(login, "te_pwd"), yzm = Ui.Get<TextBox>(login, "te_yzm");
                PictureBox image = Ui.Get<PictureBox>(login, "pb_yzm");
                Assert.True(Ui.WaitFor(() => btn.Text == "登录"));
                Ui.Get<TextBox>(login, "te_phone").Text = "zhangsan";
                pwd.Text = "000000";
                btn.PerformClick();
                // A wrong password reveals the captcha box and image and moves the login button
                // down to 375 + 46.
                Assert.Equal("用户名或密码错误", hint.Text);
                Assert.True(yzm.Visible && image.Image != null);
                Assert.Equal(375 + 46, btn.Top);
                btn.PerformClick();
                Assert.Equal("请输入验证码!", hint.Text);
                // Waits for the first captcha to be logged before clicking the image, so the
                // second matching line surely belongs to the refresh.
                Printed(server, "captcha login:");
                // Clicking the image requests a new captcha, and a count of 2 takes that second
                // text.
                Ui.Call(image, "OnClick", EventArgs.Empty);
                yzm.Text = Printed(server, "captcha login:", 2);
                pwd.Text = "123456";
                // 0x100 is WM_KEYDOWN; with Return as the key, PreProcessMessage returning true
                // means the box handled Enter, and the login ran and closed the form.
                Message enter = Message.Create(pwd.Handle, 0x100, (IntPtr)Keys.Return, IntPtr.Zero);
                Assert.True(pwd.PreProcessMessage(ref enter));
                Assert.True(login.IsDisposed);
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // The token has 32 characters, and the display name from the server's reply is stored
            // both globally and in the registry.
            Assert.Equal(32, GlobalSettings.login_token.Length);
            Assert.Equal("张三", GlobalSettings.login_user_name);
            Assert.Equal("张三", RegistryHelper.GetAppSetting("loginUserName"));
            Assert.Equal("首页", GlobalSettings.strHomeUrlTitle);
            // The jump list keeps the server's order; the home page title and address come from
            // the same reply, with the address prefixed by the server's own.
            Assert.Equal(new[] { "我的订单", "首页" }, GlobalSettings.JumpList.Select(j => j.Name));
            Assert.Equal(server.Url + "/pages/home.html", ConfigHelper.GetAppSetting("HomeUrl"));
            // The account is saved without a password, because remember-password was off.
            Assert.Equal("zhangsan,张三,", string.Join(",", Users().Select(u => u.LoginName + "," + u.UserName + "," + u.Password)));
        }

        [Fact]
        public void SavedAccountsFillThePickedOneAndKeepFiveNewestFirst()
        {
            // Five saved accounts, of which only a1 has a password, so picking a1 turns
            // remember-password on.
            List<LoginUser> saved = Enumerable.Range(1, 5).Select(i => new LoginUser { LoginName = "a" + i, UserName = "U" + i, Password = i == 1 ? "p1" : "" }).ToList();
            using (Frm_Login login = Open(server.Url, "", EncryptHelper.EncryptString(JsonConvert.SerializeObject(saved))))
            {
                DevExpress.XtraEditors.ComboBoxEdit phone = Ui.Get<DevExpress.XtraEditors.ComboBoxEdit>(login, "cb_phone");
                TextBox pwd = Ui.Get<TextBox>(login, "te_pwd");
                Assert.True(phone.Visible && !Ui.Get<TextBox>(login, "te_phone").Visible);
                // On open the combo shows the first account, together with its password and the
                // remember flag.
                Assert.Equal("a1/p1/True", phone.Text + "/" + pwd.Text + "/" + Ui.Get<bool>(login, "bIsRememberPwd"));
                phone.SelectedIndex = 1;
                // Picking a2 clears both the password and the flag, since a2 has no password.
                Assert.Equal("a2//False", phone.Text + "/" + pwd.Text + "/" + Ui.Get<bool>(login, "bIsRememberPwd"));
                Button btn = Ui.Get<Button>(login, "btn_login");
                Assert.True(Ui.WaitFor(() => btn.Text == "登录"));
                // Clicking the label turns remember-password on again for the new account.
                Ui.Call(Ui.Get<Label>(login, "lb_记住密码"), "OnClick", EventArgs.Empty);
                phone.Text = "lisi";
                pwd.Text = "654321";
                btn.PerformClick();
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // The new account goes to the front with its password, and the list is cut to five, so
            // the oldest, a5, drops out.
            Assert.Equal("lisi:654321 a1:p1 a2: a3: a4:", string.Join(" ", Users().Select(u => u.LoginName + ":" + u.Password)));
        }

        [Fact]
        public void AutoLoginTakesTheCommandLineTokenBeforeTheSavedOne()
        {
            string token;
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/x-www-form-urlencoded";
                // Logs in directly over HTTP to get a valid token from the first entry of the
                // reply's list.
                token = (string)JObject.Parse(web.UploadString(server.Url + "/pc/login", "username=lisi&password=654321"))["list"][0]["login_token"];
            }
            // The saved display name is set so that the token logins below can be checked for it.
            RegistryHelper.SaveAppSetting("loginUserName", "李四");
            // A bad command-line token wins over the valid saved one, so the window refuses and
            // asks for a new login.
            GlobalSettings.external_login_token = "bogus";
            using (Frm_Login login = Open(server.Url, EncryptHelper.EncryptString(token)))
            {
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));
                Assert.Equal("登录已失效，请重新登录", Ui.Get<Label>(login, "lb_hint").Text);
            }
            // The first pass has no command-line token and uses the saved one; the second passes
            // the token only on the command line with nothing saved, and both must close the
            // window with OK.
            foreach (string external in new[] { "", token })
            {
                GlobalSettings.external_login_token = external;
                GlobalSettings.login_token = "";
                // Modal, as Program.Main shows it: a close from the wrong thread hangs there, so give up loudly.
                using (Frm_Login login = Open(server.Url, external == "" ? EncryptHelper.EncryptString(token) : "", "", false))
                using (new System.Threading.Timer(_ => Environment.FailFast("the login window did not close"), null, 30000, -1))
                {
                    // ShowDialog blocks until the automatic login closes the window.
                    Assert.Equal(DialogResult.OK, login.ShowDialog());
                }
                Assert.Equal(token + " 李四", GlobalSettings.login_token + " " + GlobalSettings.login_user_name);
            }
        }

        [Fact]
        public void StartClearsCachesAndANewerVersionOpensTheUpdate()
        {
            string caches = AppDomain.CurrentDomain.BaseDirectory + "caches";   // as Frm_Login makes it
            Directory.CreateDirectory(Path.Combine(caches, "Local Storage"));
            File.WriteAllText(Path.Combine(caches, "Cookies"), "");
            File.WriteAllText(Path.Combine(caches, "kept"), "");
            // With the flag at 0, only known cache entries are removed.
            ConfigHelper.SaveAppSetting("ClearCacheFlag", "0");
            // Code 232 is newer than local version 0 but not forced, so the update window opens
            // modeless and login continues.
            Offer("232", "0");
            using (Frm_Login login = Open(server.Url))
            {
                // Local Storage and Cookies are gone, while the unrelated file stays.
                Assert.Equal(new[] { "kept" }, Directory.GetFileSystemEntries(caches).Select(Path.GetFileName));
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));
                Assert.True(GlobalSettings.frmUpdate.Visible && !GlobalSettings.frmUpdate.Modal);
                GlobalSettings.frmUpdate.Close();
            }
            // With the flag at 1, the whole caches folder is removed and the flag is set back to
            // 0.
            ConfigHelper.SaveAppSetting("ClearCacheFlag", "1");
            // A forced update opens the update window modally, and the login window closes without
            // OK.
            Offer("232", "1");
            // The package folder is deleted afterwards only if this test created it.
            string package = BRIROVIA.JALVIRA.Class.UpdateManager.Instance.GetUpdatePackageDir();
            bool hadPackage = Directory.Exists(package), modal = false;
            try
            {
                // The forced download of the stand-in's setup.exe finishes before the update window is closed.
                When<F_Update>(f => Ui.Get<Button>(f, "btn_confirm").Text == "立即安装", f => { modal = f.Modal; f.Close(); });
                using (Frm_Login login = Open(server.Url))
                {
                    Assert.False(Directory.Exists(caches));
                    Assert.Equal("0", ConfigHelper.GetAppSetting("ClearCacheFlag"));
                    Assert.True(Ui.WaitFor(() => login.IsDisposed));
                    Assert.True(modal);
                    Assert.NotEqual(DialogResult.OK, login.DialogResult);
                }
            }
            finally
            {
                if (!hadPackage)
                    Directory.Delete(package, true);
            }
        }

        [Fact]
        public void SavedCrashIsUploadedAtTheNextStartAndKeptWhileTheServerIsDown()
        {
            // The token set here is recorded with the crash.
            GlobalSettings.login_token = "t1";
            try
            {
                throw new InvalidOperationException("崩溃了");
            }
            catch (Exception ex)
            {
                // Saves the crash to config, where the next start finds it.
                Program.SaveException(ex);
            }
            // No server answers here, so the upload fails and the saved message stays.
            using (Frm_Login login = Open("http://127.0.0.1:1"))
            {
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));
                // A flat 500 ms wait gives the failed upload time to run before the check.
                Ui.WaitFor(() => false, 500);
                Assert.Equal("崩溃了", ConfigHelper.GetAppSetting("ExceptionMsg"));
            }
            using (Frm_Login login = Open(server.Url))
            {
                // The upload's reply clears the keys on another thread; ExceptionStackTrace is cleared last.
                Assert.True(Ui.WaitFor(() => { try { return ConfigHelper.GetAppSetting("ExceptionStackTrace") == ""; } catch { return false; } }));
            }
            Assert.Equal("", ConfigHelper.GetAppSetting("ExceptionMsg"));
            // The server's exception.log line carries the token and a JSON record with the
            // version, the source assembly and the message.
            Assert.Contains("\tt1\t{\"LoginToken\":\"t1\",\"VersionInfo\":\"2.3.1.0\",\"ExceptionSource\":\"BRIROVIA.Tests\",\"ExceptionMessage\":\"崩溃了\"", File.ReadAllText(Path.Combine(server.DataDir, "exception.log")));
        }

        [Fact]
        public void FiveLogoClicksOpenServerSettingsThatSaveAddresses()
        {
            string host = server.Url.Substring(7), shown = null, tooShort = null, open = null;
            // Saved as remote assistance switched on; the form has no box for it, so applying keeps it.
            RegistryHelper.SaveAppSetting("RemoteAssistanceManager", "1");
            ConfigHelper.SaveAppSetting("HomeUrl", server.Url + "/pages/home.html");
            using (Frm_Login login = Open(server.Url))
            {
                PictureBox logo = Ui.Get<PictureBox>(login, "pb_logo");
                // Four clicks do not open the settings; the fifth, below, does.
                for (int i = 0; i < 4; i++)
                    Ui.Call(logo, "OnClick", EventArgs.Empty);
                Assert.Empty(Application.OpenForms.OfType<Frm_Server>());
                // The settings window is modal, so its steps run from the timer, registered before
                // the fifth click.
                When<Frm_Server>(s => true, s =>
                {
                    TextBox serverUrl = Ui.Get<TextBox>(s, "te_serverUrl"), homeUrl = Ui.Get<TextBox>(s, "te_homeUrl");
                    Button apply = Ui.Get<Button>(s, "btn_应用");
                    // The dialog shows the version, the scheme box and the host, and the current
                    // home address.
                    shown = Ui.Get<Label>(s, "lb_version_name").Text + " " + Ui.Get<TextBox>(s, "cb_serverUrl").Text + serverUrl.Text + " " + homeUrl.Text;
                    // The address "abc" is refused, and so is an empty home address, each with a
                    // toast; after both, the dialog is still open and HomeUrl is unchanged.
                    serverUrl.Text = "abc";
                    apply.PerformClick();
                    tooShort = Toast();
                    serverUrl.Text = host;
                    homeUrl.Text = "";
                    apply.PerformClick();
                    tooShort += " " + Toast();
                    open = s.Visible + " " + ConfigHelper.GetAppSetting("HomeUrl");
                    homeUrl.Text = host + "/pages/orders.html";
                    // The console button turns ConsoleShow on before the last apply, which saves
                    // the new home address with the server's scheme added.
                    Ui.Get<Button>(s, "btn_控制台").PerformClick();
                    apply.PerformClick();
                });
                Ui.Call(logo, "OnClick", EventArgs.Empty);
            }
            // Read before these registry keys are blanked, so later tests start without them.
            string console = RegistryHelper.GetAppSetting("ConsoleShow"), remote = RegistryHelper.GetAppSetting("RemoteAssistanceManager");
            foreach (string key in new[] { "ConsoleShow", "ServerNodeTest", "VerticalScreenMode", "RemoteAssistanceManager" })
                RegistryHelper.SaveAppSetting(key, "");
            Assert.Equal("2.3.1.0 http://" + host + " " + host + "/pages/home.html", shown);
            Assert.Equal("请输入正确的服务地址 请输入正确的首页地址", tooShort);
            Assert.Equal("True " + server.Url + "/pages/home.html", open);
            Assert.Equal(server.Url + "/pages/orders.html", ConfigHelper.GetAppSetting("HomeUrl"));
            // Console is on, and remote assistance is still 1 even though the form has no box for
            // it.
            Assert.Equal("1", console);
            Assert.Equal("1", remote);
        }

        [Fact]
        public void AboutShowsVersionAndQrCodesCopiesTheDeviceCodeAndOpensTheVendorPage()
        {
            using (Frm_Login login = Open(server.Url))
            {
                Ui.Get<Button>(login, "btn_关于").PerformClick();
                Frm_About about = GlobalSettings.frmAbout;
                Assert.True(about.Visible);
                Assert.Equal("2.3.1.0", Ui.Get<Label>(about, "lb_version").Text);
                PictureBox app = Ui.Get<PictureBox>(about, "pb_app"), wechat = Ui.Get<PictureBox>(about, "pb_wechat");
                // The QR images load asynchronously, and both must reach a width of 198.
                Assert.True(Ui.WaitFor(() => app.Image != null && app.Image.Width == 198 && wechat.Image != null && wechat.Image.Width == 198));
                LinkLabel devNum = Ui.Get<LinkLabel>(about, "lb_devNum");
                // OnLinkClicked is invoked through reflection with the first link, as a click on
                // it would be.
                Ui.Call(devNum, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(devNum.Links[0]));
                Assert.Equal("设备编码: " + GlobalSettings.clientID, Clipboard.GetText());
                Assert.Equal("设备编码已经复制到剪贴板", Toast());
                string page = null;
                // The vendor link opens a Frm_Webpage; the handler records its title and address
                // and closes it.
                When<Frm_Webpage>(w => true, w => { page = w.Text + " " + w.strPageUrl; w.Close(); });
                LinkLabel vendor = Ui.Get<LinkLabel>(about, "linklb_copyright");
                Ui.Call(vendor, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(vendor.Links[0]));
                Assert.Equal("感动数字官网 https://www.vendor-portal.example/", page);
                Ui.Call(Ui.Get<PictureBox>(about, "pb_close"), "OnClick", EventArgs.Empty);
                // Closing the about box disposes it and clears GlobalSettings.frmAbout.
                Assert.True(about.IsDisposed && GlobalSettings.frmAbout == null);
            }
        }
    }
}
