/*
 * Drives the update flow in one of two ways. Offer rewrites the server's version.json so
 * Frm_Login's start-up check finds a newer version and opens GlobalSettings.frmUpdate; Reply
 * instead feeds an F_Update directly through setParam. Answer's timer answers each visible message
 * box and records its text in asked. Stalling serves a download that stays half done. Dispose runs
 * before and after each test, deleting this class's installer files from the update folder
 * together with the installed ClientUpdateStatus.ini.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.Class;
using BRIROVIA.JALVIRA.UI;
using BRIROVIA.Kernel;
using Newtonsoft.Json;
using Xunit;

namespace BRIROVIA.Tests
{
    public class UpdateTests : IClassFixture<ServerFixture>, IDisposable
    {
        readonly ServerFixture server;
        /// <summary>
        /// This is the folder UpdateManager downloads into; the tests check and clear only their
        /// own files in it.
        /// </summary>
        readonly string package = UpdateManager.Instance.GetUpdatePackageDir();
        /// <summary>
        /// Texts of the message boxes Answer handled, in order.
        /// </summary>
        readonly List<string> asked = new List<string>();
        // The test host has no ClientUpdateStatus.ini of its own: only the one an installer writes.
        readonly string ini = Path.Combine(Application.StartupPath, "ClientUpdateStatus.ini");

        public UpdateTests(ServerFixture server)
        {
            this.server = server;
            // xunit's own context would raise WebClient's events on its threads; the program gets them on its UI thread.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            // Run first to remove packages and an ini left by an earlier failed run.
            Dispose();
            RegistryHelper.SaveAppSetting("loginToken", "");
            // Cleared so the waits on frmUpdate see only a window this test opens.
            GlobalSettings.frmUpdate = null;
            Program.InitGlobalSettings();
        }

        // Only this class's packages: in the test host, Package is the host's folder, which other tests share.
        string[] Packages() =>
            Directory.Exists(package) ? Directory.GetFiles(package, "BRIROVIA_2_3_2??.exe*") : new string[0];

        public void Dispose()
        {
            // The pattern covers three-character version codes starting with 2, plus anything
            // after .exe. The folder itself is removed only if nothing else is left in it.
            foreach (string f in Packages()) File.Delete(f);
            File.Delete(ini);
            if (Directory.Exists(package) && !Directory.EnumerateFileSystemEntries(package).Any()) Directory.Delete(package);
        }

        /// <summary>
        /// version_name gets "2.3." plus the code, so code 232 shows as 2.3.232 and is saved as
        /// BRIROVIA_2_3_232.exe. nas is the second download address, empty for none.
        /// </summary>
        void Offer(string code, string force, string nas = "", string url = "/download/setup.exe")
        {
            File.WriteAllText(Path.Combine(server.DataDir, "version.json"), JsonConvert.SerializeObject(new
            {
                version_code = code, version_name = "2.3." + code, version_des = "说明 " + code,
                download_url = url, nas_download_url = nas, force_flag = force,
            }));
        }

        // Answers each message box that opens (OK or Cancel) and notes its text.
        System.Windows.Forms.Timer Answer(Func<bool> ok)
        {
            // ok is evaluated per box, so a test can change its answer between boxes. The list is
            // copied because clicking closes the box.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                foreach (Frm_MessageBox box in Application.OpenForms.OfType<Frm_MessageBox>().Where(b => b.Visible).ToList())
                {
                    asked.Add(Ui.Get<Label>(box, "lb_content").Text);
                    Ui.Get<Button>(box, ok() ? "btn_ok" : "btn_cancel").PerformClick();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>
        /// A server-style reply offering one optional version, 299, handed to F_Update without
        /// going through the server.
        /// </summary>
        static string Reply(string url) => JsonConvert.SerializeObject(new { success = "true", list = new[] { new
        {
            version_code = "299", version_name = "2.3.299", version_des = "", download_url = url, nas_download_url = "", force_flag = "0",
        } } });

        // Sends half of the file and then stalls until the client goes, so the download keeps running.
        static string Stalling()
        {
            // Answers one connection only.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            new Thread(() =>
            {
                using (TcpClient c = l.AcceptTcpClient())
                using (NetworkStream s = c.GetStream())
                {
                    byte[] b = new byte[65536];
                    s.Read(b, 0, b.Length);
                    // 131072 is twice the 65536 bytes written next, so progress stops at exactly
                    // 50%.
                    byte[] head = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: 131072\r\n\r\n");
                    s.Write(head, 0, head.Length);
                    s.Write(b, 0, b.Length);
                    // Reads until the client disconnects; the exception from a reset connection is
                    // swallowed.
                    try { while (s.Read(b, 0, b.Length) > 0) { } } catch { }
                }
                l.Stop();
            }) { IsBackground = true }.Start();
            return "http://127.0.0.1:" + ((IPEndPoint)l.LocalEndpoint).Port + "/setup.exe";
        }

        static string Hint(F_Update f) => Ui.Get<Label>(f, "lb_hint").Text;
        static Button Confirm(F_Update f) => Ui.Get<Button>(f, "btn_confirm");

        [Fact]
        public void OptionalUpdateBesideLoginRetriesOtherAddressThenInstallsAndExits()
        {
            // The second address names a file the server doesn't have, so the first attempt fails
            // and the single question asks to switch. OK then downloads from download_url.
            Offer("232", "0", nas: "/download/none.exe");
            using (Answer(() => true))
            using (Frm_Login login = new Frm_Login())
            {
                login.Show();
                Assert.True(Ui.WaitFor(() => GlobalSettings.frmUpdate != null && GlobalSettings.frmUpdate.Visible));
                F_Update update = GlobalSettings.frmUpdate;
                // An optional update opens beside the login window without blocking it.
                Assert.False(update.Modal);
                Assert.Equal("版本号：2.3.232", Ui.Get<Label>(update, "lb_versionNumber").Text);
                Assert.Equal("说明 232", Ui.Get<RichTextBox>(update, "rtb_updateInfo").Text);
                // The login carries on meanwhile: its button is back to its normal text.
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));

                Confirm(update).PerformClick();
                // Once the download is done, the confirm button offers to install.
                Assert.True(Ui.WaitFor(() => Confirm(update).Text == "立即安装"));
                Assert.Equal(new[] { "下载失败，是否切换到备用软件安装包下载地址？" }, asked);
                Assert.Equal(new[] { "BRIROVIA_2_3_232.exe" }, Packages().Select(Path.GetFileName));

                // Installing closes the update window; the installer writes the new version into
                // the ini, and the login window goes away.
                Confirm(update).PerformClick();
                Assert.True(update.IsDisposed);
                // The installer has put version 232 into the program's folder.
                Assert.True(Ui.WaitFor(() => UtilsHelper.ReadIniData("LOCALVERSION", "LOCAL_VERSION_CODE", "0", ini) == "232"));
                Assert.True(Ui.WaitFor(() => login.IsDisposed || !login.Visible));
                // The program has ended here; the test process goes on, so the handlers the disposed
                // window left on UpdateManager are dropped as its FormClosed would.
                Ui.Call(update, "F_Update_FormClosed", null, null);
            }
        }

        [Fact]
        public void ClosingDuringDownloadAsksFirstAndCancelLeavesNoPackage()
        {
            // Starts false, so the first close is refused.
            bool ok = false;
            using (Answer(() => ok))
            {
                F_Update update = new F_Update();
                update.setParam(Reply(Stalling()));
                update.Show();
                Confirm(update).PerformClick();
                Assert.True(Ui.WaitFor(() => Hint(update) == "正在下载中... 50%"));
                // Closing mid-download asks first; Cancel keeps the window open.
                Ui.Call(update, "pb_close_Click", null, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => asked.Count == 1));
                Assert.True(update.Visible);
                ok = true;
                Ui.Call(update, "pb_close_Click", null, EventArgs.Empty);
                Assert.True(Ui.WaitFor(() => asked.Count == 2 && update.IsDisposed));
                Assert.Equal("您正在下载更新，是否确认退出？", asked[0]);
                // After the second close is confirmed, iFlag returns to 0 and no partial package
                // remains.
                Assert.True(Ui.WaitFor(() => UpdateManager.Instance.iFlag == 0));
                Assert.Empty(Packages());
            }
        }

        [Fact]
        public void ForcedUpdateIsModalDownloadsAtOnceFromDefaultAddressAndEndsTheLogin()
        {
            // Forced, with an empty download_url. The download must still come from
            // /download/setup.exe, as the server log shows.
            Offer("233", "1", url: "");
            bool modal = false, cancelShown = true;
            System.Diagnostics.Stopwatch sw = System.Diagnostics.Stopwatch.StartNew();
            // The forced window is modal, so the test reaches it from this timer, which ticks
            // inside the dialog's loop.
            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                F_Update f = GlobalSettings.frmUpdate;
                // Closed once downloaded, or after 20 s, so that a failure ends the modal dialog too.
                if (f == null || !f.Visible || (Confirm(f).Text != "立即安装" && sw.ElapsedMilliseconds < 20000)) return;
                modal = f.Modal;
                cancelShown = Ui.Get<Button>(f, "btn_取消").Visible;
                Ui.Call(f, "pb_close_Click", null, EventArgs.Empty);
            };
            // Cleared so the log check sees only this test's requests.
            lock (server.Log) server.Log.Clear();
            using (t)
            using (Answer(() => true))
            using (Frm_Login login = new Frm_Login())
            {
                t.Start();
                login.Show();
                // Closing a forced update ends the login window as well.
                Assert.True(Ui.WaitFor(() => login.IsDisposed));
            }
            Assert.True(modal);
            Assert.False(cancelShown);
            Assert.Contains("GET /download/setup.exe", server.Log.ToString());
            Assert.True(File.Exists(Path.Combine(package, "BRIROVIA_2_3_233.exe")));
        }

        [Fact]
        public void DownloadedPackageIsOfferedForInstallWithoutDownloadingAgain()
        {
            Offer("234", "0");
            // An empty file with the expected name counts as a finished download.
            Directory.CreateDirectory(package);
            File.WriteAllText(Path.Combine(package, "BRIROVIA_2_3_234.exe"), "");
            lock (server.Log) server.Log.Clear();
            using (Frm_Login login = new Frm_Login())
            {
                login.Show();
                Assert.True(Ui.WaitFor(() => GlobalSettings.frmUpdate != null && GlobalSettings.frmUpdate.Visible));
                F_Update update = GlobalSettings.frmUpdate;
                Assert.Equal("安装程序已经准备就绪，是否立即安装？", Hint(update));
                Assert.Equal("立即安装", Confirm(update).Text);
                Assert.True(Ui.Get<Button>(update, "btn_取消").Visible);
                update.Close();
            }
            // No download request reached the server.
            Assert.DoesNotContain("/download/", server.Log.ToString());
        }

        [Theory]
        [InlineData("{\"version_code\": \"0\", \"version_name\": \"2.3.0\"}")]
        [InlineData("{\"version_code\": \"\", \"version_name\": \"2.3.0\"}")]
        [InlineData("{")]
        public void AnswerNotNewerOrFailingLeadsOnToAutoLogin(string version)
        {
            // Code 0 is not newer than the local version 0, an empty code gives no version, and
            // "{" fails to parse. Each case leads on to login with no update window.
            File.WriteAllText(Path.Combine(server.DataDir, "version.json"), version);
            using (Frm_Login login = new Frm_Login())
            {
                login.Show();
                Assert.True(Ui.WaitFor(() => Ui.Get<Button>(login, "btn_login").Text == "登录"));
                Assert.Null(GlobalSettings.frmUpdate);
            }
        }

        [Fact]
        public void DownloadReplacesAPackageOfTheSameNameThatAppearedMeanwhile()
        {
            F_Update update = new F_Update();
            update.setParam(Reply(server.Url + "/download/setup.exe"));
            update.Show();
            Assert.Equal("下载更新", Confirm(update).Text);
            string old = Path.Combine(package, "BRIROVIA_2_3_299.exe");
            Directory.CreateDirectory(package);
            // Created after the window is shown, so the download meets an existing file of its own
            // name and must overwrite it.
            File.WriteAllText(old, "older");
            Confirm(update).PerformClick();
            // If the wait times out, the hint text is the failure message.
            Assert.True(Ui.WaitFor(() => Confirm(update).Text == "立即安装"), Hint(update));
            Assert.NotEqual("older", File.ReadAllText(old));
            update.Close();
        }

        [Fact]
        public void FailedDownloadWithoutSecondAddressSaysSoAndOffersToRetry()
        {
            using (Answer(() => true))
            {
                F_Update update = new F_Update();
                // With no second address, the failure is only reported and the button turns to
                // retry.
                update.setParam(Reply(server.Url + "/download/none.exe"));
                update.Show();
                Confirm(update).PerformClick();
                Assert.True(Ui.WaitFor(() => asked.Count == 1));
                Assert.Equal("下载更新失败，请稍后再试！", asked[0]);
                Assert.Equal("下载失败!", Hint(update));
                Assert.Equal("重新下载", Confirm(update).Text);
                // A failed download leaves no package.
                Assert.Empty(Packages());
                update.Close();
            }
        }
    }
}
