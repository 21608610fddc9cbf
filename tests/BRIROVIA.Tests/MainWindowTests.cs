/*
 * Drives the desktop client's windows end to end. Most tests log in through the login form, open
 * the main form, then click page links, send keys and answer dialogs, and check the tabs, registry
 * settings, saved files and shared GlobalSettings fields. Helpers search controls recursively,
 * wait for page links, raise link clicks and answer modal dialogs from a timer, which must be
 * armed before the click that opens the dialog. The constructor initialises global settings.
 * Dispose closes every open form and blanks the registry keys and main-form references the tests
 * touch, so each test starts from the same state.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.Kernel;
using Xunit;

namespace BRIROVIA.Tests
{
    public class MainWindowTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so InitGlobalSettings runs before each one,
        /// while the ServerFixture argument is one instance shared by the whole class.
        /// </summary>
        public MainWindowTests(ServerFixture server)
        {
            Program.InitGlobalSettings();
        }

        public void Dispose()
        {
            // ToArray copies the list first, because disposing a form removes it from OpenForms
            // and changing that collection while enumerating it throws.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray()) f.Dispose();
            // Blanks every registry setting a test here may write; a test that writes a new
            // setting needs its key added to this list.
            foreach (string key in new[] { "MultiTab", "loginToken", "UserList", "loginUserName", "VerticalScreenMode", "FileSavePath" })
            {
                RegistryHelper.SaveAppSetting(key, "");
            }
            // Cleared so that later tests, such as the one asserting frmMainEx is null in
            // single-tab mode, don't see this test's forms.
            GlobalSettings.frmMain = null;
            GlobalSettings.frmMainEx = null;
        }

        /// <summary>Logs in through the login window as a user does, then opens the main window as Program does.</summary>
        internal static Form LoginAndOpenMain(string user, string password)
        {
            // The saved user list is emptied first; a successful login writes it again, which the
            // logout test checks.
            RegistryHelper.SaveAppSetting("UserList", "");
            using (Frm_Login login = new Frm_Login())
            {
                login.Show();
                // The fields are filled only after the login button shows its expected caption,
                // and the test fails if that never happens.
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));
                Ui.Get<TextBox>(login, "te_phone").Text = user;
                Ui.Get<TextBox>(login, "te_pwd").Text = password;
                Ui.Get<Button>(login, "btn_login").PerformClick();
                // The login form must close with OK, and only then is the main form created; the
                // login form is already disposed by then.
                Assert.Equal(DialogResult.OK, login.DialogResult);
            }
            // The type of form created depends on the MultiTab setting: the tests expect
            // Frm_MainEx by default and Frm_Main when it is "0".
            Form main = Program.CreateMainForm();
            main.Show();
            return main;
        }

        /// <summary>
        /// Depth-first search in child order, where each child is tested before its own children
        /// and the first match wins. It returns null when nothing in the tree matches, so callers
        /// that use the result directly fail with a NullReferenceException.
        /// </summary>
        static T Find<T>(Control c, Func<T, bool> match) where T : Control
        {
            foreach (Control child in c.Controls)
            {
                if (child is T t && match(t)) return t;
                T found = Find(child, match);
                if (found != null) return found;
            }
            return null;
        }

        internal static LinkLabel PageLink(Form main, string text)
        {
            LinkLabel link = null;
            // The assignment inside the lambda keeps the found link, and only visible links count,
            // so a hidden label with the same text is skipped.
            Assert.True(Ui.WaitFor(() => (link = Find<LinkLabel>(main, l => l.Text == text && l.Visible)) != null));
            return link;
        }

        internal static void Click(LinkLabel link)
        {
            // LinkLabel has no PerformClick, so the protected OnLinkClicked is raised with the
            // first link area, which fires LinkClicked as a user's click would.
            Ui.Call(link, "OnLinkClicked", new LinkLabelLinkClickedEventArgs(link.Links[0]));
        }

        /// <summary>Runs the action on the first open form of type T, from inside its modal loop.</summary>
        internal static void OnDialog<T>(Action<T> action, Func<T, bool> match = null) where T : Form
        {
            // A WinForms timer ticks on the UI thread, also inside a modal dialog's message loop,
            // which is how the action reaches a dialog that blocks the click that opened it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Only visible forms of type T that pass the optional filter qualify; until one
                // appears, each tick does nothing.
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)));
                if (dialog != null)
                {
                    // The timer is disposed before the action runs, so the action runs once even
                    // if the dialog stays open or the action pumps messages.
                    timer.Dispose();
                    action(dialog);
                }
            };
            timer.Start();
        }

        [Fact]
        public void LoginOpensOneTabPerPageWithTheHomePageSelected()
        {
            Form main = LoginAndOpenMain("zhangsan", "123456");
            Frm_MainEx mainEx = Assert.IsType<Frm_MainEx>(main);
            Assert.Same(mainEx, GlobalSettings.frmMainEx);
            FlowLayoutPanel tabs = Ui.Get<FlowLayoutPanel>(mainEx, "sp_tabs");
            // Exactly two tab buttons must exist, in this order, with the home page last, while
            // curBrowser holds the home page.
            Assert.Equal(new[] { "我的订单", "首页" }, tabs.Controls.Cast<Control>().Select(t => t.Text));
            Assert.Equal("首页", Ui.Get<Frm_CefSharpBrowser>(mainEx, "curBrowser").getBaseTitle());
            Assert.NotNull(PageLink(main, "下载处方单"));
            // The favicon arrives after the page loads, so the test waits for the second tab
            // button's image.
            Assert.True(Ui.WaitFor(() => ((Button)tabs.Controls[1]).Image != null), "favicon on the home tab");
        }

        [Fact]
        public void SingleTabModeOpensTheHomePageOnly()
        {
            RegistryHelper.SaveAppSetting("MultiTab", "0");
            Form main = LoginAndOpenMain("zhangsan", "123456");
            Assert.IsType<Frm_Main>(main);
            Assert.Same(main, GlobalSettings.frmMain);
            Assert.Null(GlobalSettings.frmMainEx);
            // The tab strip exists in the single-tab form but stays hidden.
            Assert.False(Ui.Get<FlowLayoutPanel>(main, "sp_tabs").Visible);
            Assert.NotNull(PageLink(main, "我的订单"));
        }

        [Fact]
        public void SingleTabModeTakesThePageKeyDownloadAndLogout()
        {
            RegistryHelper.SaveAppSetting("MultiTab", "0");
            Form main = LoginAndOpenMain("zhangsan", "123456");
            Frm_CefSharpBrowser home = Ui.Get<Frm_CefSharpBrowser>(main, "curBrowser");
            // An F11 key-up sent straight to the browser's keyboard handler must hide the title
            // panel.
            home.chromeBrowser.KeyboardHandler.OnKeyEvent(home.chromeBrowser, null, CefSharp.KeyType.KeyUp, (int)Keys.F11, 0, CefSharp.CefEventFlags.None, false);
            Assert.True(Ui.WaitFor(() => !Ui.Get<Panel>(main, "sp_title").Visible));
            bool saveAsked = false;
            // Any other form that appears is taken as the save dialog and closed without saving;
            // the filter skips the main and browser forms.
            OnDialog<Form>(f =>
            {
                saveAsked = true;
                f.Close();
            }, f => !(f is Frm_MainEx) && !(f is Frm_CefSharpBrowser));
            Click(PageLink(main, "下载处方单"));
            Assert.True(Ui.WaitFor(() => saveAsked));
            OnDialog<Frm_MessageBoxLogout>(dialog => Ui.Get<Button>(dialog, "btn_ok").PerformClick());
            Click(PageLink(main, "退出登录"));
            Assert.True(Ui.WaitFor(() => main.IsDisposed || !main.Visible));
            // Confirming logout ends the main form with Retry.
            Assert.Equal(DialogResult.Retry, main.DialogResult);
        }

        [Fact]
        public void LogoutFromThePageAsksThenClearsTheLoginTraces()
        {
            Form main = LoginAndOpenMain("zhangsan", "123456");
            // Stores the encrypted current token so the test can see logout blank it.
            RegistryHelper.SaveAppSetting("loginToken", EncryptHelper.EncryptString(GlobalSettings.login_token));
            Assert.False(string.IsNullOrEmpty(RegistryHelper.GetAppSetting("UserList")));
            OnDialog<Frm_MessageBoxLogout>(dialog =>
            {
                // The clear-traces handler is invoked directly before OK, so the logout also
                // removes the token, the user list and the in-memory token.
                Ui.Call(dialog, "btn_清除登录痕迹_Click", dialog, EventArgs.Empty);
                Ui.Get<Button>(dialog, "btn_ok").PerformClick();
            });
            Click(PageLink(main, "退出登录"));
            Assert.True(Ui.WaitFor(() => main.IsDisposed || !main.Visible));
            Assert.Equal(DialogResult.Retry, main.DialogResult);
            Assert.Equal("", RegistryHelper.GetAppSetting("loginToken"));
            Assert.Equal("", RegistryHelper.GetAppSetting("UserList"));
            Assert.Equal("", GlobalSettings.login_token);
        }

        [Fact]
        public void BatchDownloadFromThePageSavesFilesAndShowsTheSummary()
        {
            // The N format gives 32 hex digits without hyphens, so each run gets its own folder;
            // the page is expected to save there.
            string folder = Path.Combine(Path.GetTempPath(), "brirovia-batch-" + Guid.NewGuid().ToString("N"));
            RegistryHelper.SaveAppSetting("FileSavePath", folder);
            Form main = LoginAndOpenMain("zhangsan", "123456");
            string summary = null, failed = null;
            OnDialog<Frm_CompleteMessageBox>(box =>
            {
                summary = Ui.Get<Label>(box, "lb_hint_1").Text;
                failed = Ui.Get<Label>(box, "lb_failed").Text;
                Ui.Get<Button>(box, "btn_ok").PerformClick();
            });
            Click(PageLink(main, "批量下载我的订单"));
            Assert.True(Ui.WaitFor(() => summary != null));
            // The page's batch is expected to give two successes and one failure, with the third
            // item as the one that failed.
            Assert.StartsWith("下载完成，成功(2)，失败(1)！", summary);
            Assert.Equal("失败序号：3", failed);
            Assert.True(File.Exists(Path.Combine(folder, "订单1.pdf")) && File.Exists(Path.Combine(folder, "订单2.pdf")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DownloadOutsideTheBrowserResetsTheDownloadingFlag()
        {
            Form main = LoginAndOpenMain("zhangsan", "123456");
            bool dialogShown = false;
            OnDialog<Form>(f =>
            {
                dialogShown = true;
                f.Close();
            }, f => !(f is Frm_MainEx) && !(f is Frm_CefSharpBrowser));
            // The flag is set as if a download were running; after the dialog closes without
            // saving it must fall back to false.
            GlobalSettings.bIsDownloading = true;
            Click(PageLink(main, "下载处方单"));
            Assert.True(Ui.WaitFor(() => dialogShown && !GlobalSettings.bIsDownloading));
        }

        [Fact]
        public void TheSaveDialogSavesUnderTheFolderAndNameTheUserTypes()
        {
            string folder = Path.Combine(Path.GetTempPath(), "brirovia-save-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Form main = LoginAndOpenMain("zhangsan", "123456");
            OnDialog<Form>(f =>
            {
                // The file-name box is found by its default name and gets a full path inside the
                // test folder; the dialog's buttons are expected to have English captions.
                Find<ComboBox>(f, c => c.Text == "处方单.pdf").Text = Path.Combine(folder, "我的处方.pdf");
                Find<Button>(f, b => b.Text == "Save").PerformClick();
            }, f => !(f is Frm_MainEx) && !(f is Frm_CefSharpBrowser));
            Click(PageLink(main, "下载处方单"));
            Assert.True(Ui.WaitFor(() => Directory.GetFiles(folder).Length > 0));
            Assert.Equal(new[] { "我的处方.pdf" }, Directory.GetFiles(folder).Select(Path.GetFileName));
            // The folder chosen in the dialog becomes the remembered FileSavePath.
            Assert.Equal(folder, RegistryHelper.GetAppSetting("FileSavePath"));
            Directory.Delete(folder, true);
        }

        // A header without a file name leaves the name of the address; an older Excel type keeps .xls.
        [Theory]
        [InlineData("attachment", "application/pdf", "/files/report.pdf", "report.pdf")]
        [InlineData("attachment; filename=report.xls", "application/vnd.ms-excel", "/export", "report.xls")]
        public void DownloadsAreNamedByTheHeaderElseTheAddressWithTheExtensionOfTheirType(string disposition, string type, string path, string saved)
        {
            string folder = Path.Combine(Path.GetTempPath(), "brirovia-name-" + Guid.NewGuid().ToString("N"));
            // The response carries the given Content-Type and Content-Disposition with the body
            // "data".
            string server = Ui.Answering("HTTP/1.1 200 OK\r\nContent-Type: " + type + "\r\nContent-Disposition: " + disposition, "data");
            // The target folder doesn't exist beforehand, and exactly one file is expected in it
            // afterwards.
            new DownloadFile(server + path, folder, true).download();
            Assert.Equal(new[] { saved }, Directory.GetFiles(folder).Select(Path.GetFileName));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ModeChangeMovesTheTabsForTheVerticalScreenAndClearsRestart()
        {
            Form main = LoginAndOpenMain("lisi", "654321");
            FlowLayoutPanel tabs = Ui.Get<FlowLayoutPanel>(main, "sp_tabs");
            RegistryHelper.SaveAppSetting("VerticalScreenMode", "1");
            // Both settings are changed before modeChange runs, so it must move the tabs to the
            // left edge of the main form itself and clear reStart.
            GlobalSettings.reStart = true;
            ((Frm_MainEx)main).modeChange();
            Assert.Equal(DockStyle.Left, tabs.Dock);
            Assert.Same(main, tabs.Parent);
            Assert.False(GlobalSettings.reStart);
        }

        [Fact]
        public void ToolbarGoesBackAndForwardAndTheKeysToggleFullScreenAndOpenDevTools()
        {
            Frm_MainEx main = (Frm_MainEx)LoginAndOpenMain("zhangsan", "123456");
            Frm_CefSharpBrowser home = Ui.Get<Frm_CefSharpBrowser>(main, "curBrowser");
            Click(PageLink(main, "我的订单"));
            // Waits until the orders page has loaded and the browser has history to go back to.
            Assert.True(Ui.WaitFor(() => home.getCurUrlAddress().Contains("orders.html") && home.CanGoBack()));
            Button back = Find<Button>(main, b => b.Text == "后退");
            back.PerformClick();
            Assert.True(Ui.WaitFor(() => home.getCurUrlAddress().Contains("home.html") && home.CanGoForward()));
            Find<Button>(main, b => b.Text == "前进").PerformClick();
            Assert.True(Ui.WaitFor(() => home.getCurUrlAddress().Contains("orders.html")));

            CefSharp.IKeyboardHandler keys = home.chromeBrowser.KeyboardHandler;
            keys.OnKeyEvent(home.chromeBrowser, null, CefSharp.KeyType.KeyUp, (int)Keys.F11, 0, CefSharp.CefEventFlags.None, false);
            Assert.True(Ui.WaitFor(() => !Ui.Get<Panel>(main, "sp_title").Visible));
            keys.OnKeyEvent(home.chromeBrowser, null, CefSharp.KeyType.KeyUp, (int)Keys.F11, 0, CefSharp.CefEventFlags.None, false);
            Assert.True(Ui.WaitFor(() => Ui.Get<Panel>(main, "sp_title").Visible));
            // F12 must open a new form, which is detected by the count of open forms rising above
            // the count taken here.
            int forms = Application.OpenForms.Count;
            keys.OnKeyEvent(home.chromeBrowser, null, CefSharp.KeyType.KeyUp, (int)Keys.F12, 0, CefSharp.CefEventFlags.None, false);
            Assert.True(Ui.WaitFor(() => Application.OpenForms.Count > forms));
        }
    }
}
