/*
 * Each test opens Frm_Setting, acts on a control reached by name through Ui, and checks what
 * landed in the registry through RegistryHelper. It then checks where the program uses that value:
 * the Run key, SetThreadExecutionState, Program.CreateMainForm, DownloadFile and the zoom of an
 * open browser page. Open shows the form so that its Load handler reads the saved values. The
 * constructor and Dispose both call Clear, which removes the app's registry values and any Run
 * entry pointing at the program, so every test starts with nothing saved. ServerFixture supplies
 * the home page and the file to download.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.Kernel;
using DevExpress.XtraEditors;
using Microsoft.Win32;
using Xunit;

namespace BRIROVIA.Tests
{
    /// <summary>
    /// The settings window, as the main window's "设置" button opens it: what each setting saves and
    /// where the program reads it back.
    /// </summary>
    public class SettingTests : IClassFixture<ServerFixture>, IDisposable
    {
        const string Run = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Run\"; // as the program names it
        /// <summary>
        /// This is the value the program writes under Run; Clear and the start-up test match
        /// entries by it.
        /// </summary>
        static readonly string Exe = typeof(Frm_Setting).Assembly.Location;
        readonly ServerFixture server;
        /// <summary>
        /// Made directly inside the home folder, because the folder dialog test navigates Desktop
        /// &gt; Personal &gt; this folder by name.
        /// </summary>
        readonly string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "setting-test-" + Guid.NewGuid().ToString("N"));

        [DllImport("libkernel32.so")] // stubs/kernel32, which the program calls as kernel32.dll
        static extern uint SetThreadExecutionState(uint esFlags);

        /// <summary>
        /// xunit builds a new instance for each test, so this setup runs before every test.
        /// </summary>
        public SettingTests(ServerFixture server)
        {
            this.server = server;
            Program.InitGlobalSettings();
            Directory.CreateDirectory(dir);
            Clear();
        }

        public void Dispose()
        {
            Clear();
            // Copied to a list first, because closing a form removes it from
            // Application.OpenForms.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            Directory.Delete(dir, true);
        }

        static void Clear()
        {
            // DeleteValue with false ignores values that are absent.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(@"Software\BRIROVIA"))
                foreach (string name in new[] { "FileSavePath", "PreventSleep", "MultiTab", "AutoArchByTime", "ZoomName", "PrescriptionPrinterName" })
                    k.DeleteValue(name, false);
            // Only Run values equal to Exe are removed; other start-up entries stay.
            using (RegistryKey k = Registry.CurrentUser.CreateSubKey(Run))
                foreach (string name in k.GetValueNames().Where(n => Exe.Equals(k.GetValue(n))))
                    k.DeleteValue(name);
        }

        static Frm_Setting Open()
        {
            Frm_Setting frm = new Frm_Setting();
            frm.Show();
            return frm;
        }

        static T Get<T>(Form frm, string name) => Ui.Get<T>(frm, name);

        static void Saved(string key, string value)
        {
            Assert.Equal(value, RegistryHelper.GetAppSetting(key));
        }

        [Fact]
        public void LoadShowsTheSavedValuesAndTheCloseButtonCloses()
        {
            Frm_Setting frm = Open();
            // With nothing saved yet, the folder box is empty.
            Assert.Equal("", Get<TextBox>(frm, "tb_folder").Text);
            frm.Close();

            // Saved before the next Open, so that window's Load must show them.
            RegistryHelper.SaveAppSetting("FileSavePath", dir);
            RegistryHelper.SaveAppSetting("PreventSleep", "0");
            RegistryHelper.SaveAppSetting("MultiTab", "0");
            RegistryHelper.SaveAppSetting("AutoArchByTime", "1");
            frm = Open();
            Assert.Equal(dir, Get<TextBox>(frm, "tb_folder").Text);
            Ui.Call(frm, "pb_close_Click", null, EventArgs.Empty);
            // The close handler disposes the form rather than only hiding it.
            Assert.True(frm.IsDisposed);
        }

        [Fact]
        public void PrinterListShowsTheInstalledPrintersAndSavesTheChoice()
        {
            List<string> printers = GlobalSettings.GetLocalPrinters();
            Frm_Setting frm = Open();
            Label info = Get<Label>(frm, "lb_打印机信息");
            // The info label is visible only when no printers are installed, and its text is
            // checked either way.
            Assert.Equal(printers.Count == 0, info.Visible);
            Assert.Equal("未连接到打印机", info.Text);
            // With printers and none saved, the first one is saved as the default.
            Assert.Equal(printers.FirstOrDefault(), RegistryHelper.GetAppSetting("PrescriptionPrinterName"));

            ComboBoxEdit cb = Get<ComboBoxEdit>(frm, "cb_打印机");
            // Setting Text fires the combo's change handler, which saves the choice at once.
            cb.Properties.Items.Add("处方打印机");
            cb.Text = "处方打印机";
            Assert.Equal("处方打印机", RegistryHelper.GetAppSetting("PrescriptionPrinterName"));
        }

        [Fact]
        public void PageZoomIsAppliedToTheOpenPagesAndSaved()
        {
            GlobalSettings.strHomeUrlTitle = "首页";
            GlobalSettings.JumpList = new List<JumpAddr> { new JumpAddr { Name = "首页", Url = server.Url + "/pages/home.html", HomeFlag = "1" } };
            Form main = Program.CreateMainForm();
            main.Show();
            // The first page's control is reached through private fields. Its Font.Size reflects
            // the zoom that was applied.
            Control page = Ui.Get<Control>(Ui.Get<object>(Ui.Get<List<Frm_CefSharpBrowser>>(main, "browserList")[0], "chromeBrowser"), "page");

            Frm_Setting frm = Open();
            ComboBoxEdit cb = Get<ComboBoxEdit>(frm, "cb_页面缩放");
            if (!cb.Visible)
                Ui.Call(frm, "initPageZoom"); // offered from 125% screen scaling up
            // Nothing saved: the recommended zoom, 80%, is chosen.
            Assert.True(Ui.WaitFor(() => Math.Abs(page.Font.Size - 8f) < 0.01));
            Assert.Equal("80%", RegistryHelper.GetAppSetting("ZoomName"));

            // strNormalPageZoom is the 100% entry, as the saved value below shows.
            cb.Text = GlobalSettings.strNormalPageZoom;
            Assert.True(Ui.WaitFor(() => Math.Abs(page.Font.Size - 10f) < 0.01));
            Assert.Equal("100%", RegistryHelper.GetAppSetting("ZoomName"));
            frm.Close();

            // A reopened window must show the saved 100%, not the recommended 80%.
            frm = Open();
            cb = Get<ComboBoxEdit>(frm, "cb_页面缩放");
            if (!cb.Visible)
                Ui.Call(frm, "initPageZoom");
            Assert.Equal("100%", cb.Text);
            main.Close();
        }

        [Fact]
        public void DownloadFolderIsChosenSavedAndOpened()
        {
            Frm_Setting frm = Open();
            // PerformClick opens a modal dialog and blocks. This Windows Forms timer still ticks
            // inside the dialog's message loop and drives it.
            using (Timer t = new Timer { Interval = 200 })
            {
                // Mono's folder dialog: Desktop > Personal (the home folder) > the test's folder.
                t.Tick += (s, e) =>
                {
                    Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.OfType<TreeView>().Any());
                    if (dlg == null)
                        return;
                    // Stopped before acting, so a later tick can't handle the same dialog again.
                    t.Stop();
                    TreeView tree = dlg.Controls.OfType<TreeView>().First();
                    // Desktop is the root node and Personal is its first child.
                    TreeNode home = tree.Nodes[0].Nodes[0];
                    home.Expand();
                    tree.SelectedNode = home.Nodes.Cast<TreeNode>().First(n => n.Text == Path.GetFileName(dir));
                    ((Button)dlg.AcceptButton).PerformClick();
                };
                t.Start();
                Get<SimpleButton>(frm, "btn_更改").PerformClick();
            }
            Assert.Equal(dir, RegistryHelper.GetAppSetting("FileSavePath"));
            Assert.Equal(dir, Get<TextBox>(frm, "tb_folder").Text);

            // The folder opens in a new process, which the test finds by its command line.
            Ui.Call(frm, "pb_folder_Click", null, EventArgs.Empty);
            Process explorer = null;
            // /proc cmdline separates arguments with NUL and ends with one. This therefore matches
            // Explorer.exe launched with the folder as its last argument.
            Assert.True(Ui.WaitFor(() => (explorer = Process.GetProcesses().FirstOrDefault(p => CommandLine(p).EndsWith("Explorer.exe\0" + dir + "\0"))) != null));
            explorer.Kill();
        }

        static string CommandLine(Process p)
        {
            try
            {
                // Processes that exit or can't be read give an empty string and simply don't
                // match.
                return File.ReadAllText("/proc/" + p.Id + "/cmdline");
            }
            catch (Exception)
            {
                return "";
            }
        }

        [Fact]
        public void StartWithTheSystemWritesTheRunValueAndReadsItBack()
        {
            Frm_Setting frm = Open();
            // Starting from no Run entry, one click turns start-up on.
            Get<SimpleButton>(frm, "btn_开机启动").PerformClick();
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Run))
                Assert.Contains(Exe, k.GetValueNames().Select(n => k.GetValue(n)));
            frm.Close();

            // A fresh window must read the entry back as on, so its click turns start-up off and
            // removes the value.
            frm = Open();
            Get<SimpleButton>(frm, "btn_开机启动").PerformClick();
            using (RegistryKey k = Registry.CurrentUser.OpenSubKey(Run))
                Assert.DoesNotContain(Exe, k.GetValueNames().Select(n => k.GetValue(n)));
        }

        [Fact]
        public void PreventSleepIsSavedAndApplied()
        {
            SimpleButton btn = Get<SimpleButton>(Open(), "btn_禁止休眠");
            // With nothing saved, the setting counts as on, so the first click saves 0.
            btn.PerformClick();
            Saved("PreventSleep", "0");
            // Passing 0 returns the previous execution state, which is what the program last
            // applied.
            Assert.Equal(0x80000000u, SetThreadExecutionState(0));

            btn.PerformClick();
            Saved("PreventSleep", "1");
            Assert.Equal(0x80000003u, SetThreadExecutionState(0));
        }

        [Fact]
        public void MultiTabIsSavedAndPicksTheMainWindowAtTheNextStart()
        {
            SimpleButton btn = Get<SimpleButton>(Open(), "btn_多标签页");
            List<string> said = new List<string>();
            // Each click shows a message box. The timer records its text and closes it.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    foreach (Frm_MessageBox box in Application.OpenForms.OfType<Frm_MessageBox>().ToList())
                    {
                        said.Add(Ui.Get<Label>(box, "lb_content").Text);
                        box.Close();
                    }
                };
                t.Start();
                btn.PerformClick();
                Saved("MultiTab", "0");
                // With MultiTab at 0 the single-window main form is built; with 1 it is the
                // multi-tab one.
                using (Form main = Program.CreateMainForm())
                    Assert.IsType<Frm_Main>(main);
                GlobalSettings.frmMain = null;

                btn.PerformClick();
                Saved("MultiTab", "1");
                using (Form main = Program.CreateMainForm())
                    Assert.IsType<Frm_MainEx>(main);
                GlobalSettings.frmMainEx = null;
            }
            // One box per click, in click order.
            Assert.Equal(new[] { "已关闭多标签页模式，下次启动生效。", "已开启多标签页模式，下次启动生效。" }, said);
        }

        [Fact]
        public void ArchiveByDateIsSavedAndUsedByDownloads()
        {
            SimpleButton btn = Get<SimpleButton>(Open(), "btn_自动按日期归档");
            btn.PerformClick();
            Saved("AutoArchByTime", "1");
            // With archiving on, the file lands in a subfolder named by today's date in yyyy-MM-dd
            // form. getMsg is shown if the assertion fails.
            DownloadFile download = new DownloadFile(server.Url + "/files/处方单.pdf", dir, true);
            download.download();
            Assert.True(File.Exists(Path.Combine(dir, DateTime.Now.ToString("yyyy-MM-dd"), "处方单.pdf")), download.getMsg());

            btn.PerformClick();
            // With archiving off, the same file goes straight into dir.
            Saved("AutoArchByTime", "0");
            new DownloadFile(server.Url + "/files/处方单.pdf", dir, true).download();
            Assert.True(File.Exists(Path.Combine(dir, "处方单.pdf")));
        }
    }
}
