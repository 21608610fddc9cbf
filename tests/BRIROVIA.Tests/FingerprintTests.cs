/*
 * Drives the fingerprint window with scans supplied as image files in a per-test temp folder,
 * whose path is passed in ZKFP_READER_DIR. Put renders a synthetic finger into that folder as a
 * .png. While runs a modal opener while a WinForms timer, which also ticks inside the modal loop,
 * finds the open Frm_Fingerprint and calls a step that reads hints or feeds the next finger. Steps
 * compare FingerprintManager.FormHandle with the window's handle, so they act only once the
 * manager has taken that window. Dispose closes every open form and deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.Kernel;
using Xunit;

namespace BRIROVIA.Tests
{
    /// <summary>
    /// The fingerprint window with the stand-in reader (stubs/libzkfpcsharp), opened as the program
    /// opens it: enrolment from the settings window, verification from a page through JSEvent.
    /// </summary>
    public class FingerprintTests : IDisposable
    {
        /// <summary>
        /// A fresh GUID-named folder for each test instance; it is not created here, and the test
        /// that never creates it gets the not-connected hint.
        /// </summary>
        readonly string reader = Path.Combine(Path.GetTempPath(), "zkfp-test-" + Guid.NewGuid().ToString("N"));

        public FingerprintTests()
        {
            // Set in the constructor, so the variable is in place before any test opens the
            // window.
            Environment.SetEnvironmentVariable("ZKFP_READER_DIR", reader);
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because closing a form changes
            // Application.OpenForms during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                f.Close();
            if (Directory.Exists(reader))
                Directory.Delete(reader, true);
        }

        /// <summary>A finger on the reader: ridges as rings (one finger) or as slanted lines (another).</summary>
        void Put(bool rings, int shift)
        {
            // 256 x 360 is the size that the enrolment test later reads back from the stored
            // image.
            using (Bitmap bmp = new Bitmap(256, 360))
            {
                for (int y = 0; y < 360; y++)
                    for (int x = 0; x < 256; x++)
                    {
                        // shift moves the pattern's centre sideways by that many pixels, giving a
                        // slightly different scan of the same finger.
                        double dx = x - 128 + shift, dy = y - 180;
                        // Rings use the distance from the centre over 10, so there is a ridge
                        // every 10 pixels; lines project onto (0.8, 0.6), a unit direction, over
                        // 7, so there is a ridge every 7 pixels across the slant.
                        double v = rings ? Math.Sqrt(dx * dx + dy * dy) / 10 : (dx * 0.8 + dy * 0.6) / 7;
                        // The sine keeps grey between 18 and 238; for example v = 0.25 gives 128 +
                        // 110 = 238.
                        int g = (int)(128 + 110 * Math.Sin(2 * Math.PI * v));
                        bmp.SetPixel(x, y, Color.FromArgb(g, g, g));
                    }
                // The image is written under a name without an extension and then renamed to .png,
                // so a watcher for *.png never sees a half-written file.
                string tmp = Path.Combine(reader, Guid.NewGuid().ToString("N"));
                bmp.Save(tmp, ImageFormat.Png);
                File.Move(tmp, tmp + ".png");
            }
        }

        /// <summary>
        /// True while a placed image is still in the folder, meaning the reader has not taken it
        /// yet.
        /// </summary>
        bool Waiting => Directory.GetFiles(reader, "*.png").Length > 0;

        static string Hint(Frm_Fingerprint f) => Ui.Get<Label>(f, "lb_hint").Text;

        /// <summary>Runs open (which shows the window modally), calling step on the window every 100 ms;
        /// closes the window if it is still open after 20 s.</summary>
        static void While(Action open, Action<Frm_Fingerprint> step)
        {
            Stopwatch sw = Stopwatch.StartNew();
            // A Forms timer ticks on the UI thread, so it keeps running inside the modal loop that
            // open starts and can touch the window directly.
            using (Timer t = new Timer { Interval = 100 })
            {
                t.Tick += (s, e) =>
                {
                    Frm_Fingerprint f = Application.OpenForms.OfType<Frm_Fingerprint>().FirstOrDefault();
                    // After 20 s the window is closed instead of stepped, which ends the modal
                    // loop so a stuck test fails on its asserts instead of hanging.
                    if (f != null && sw.ElapsedMilliseconds > 20000)
                        f.Close();
                    else if (f != null)
                        step(f);
                };
                t.Start();
                // Blocks until the modal window closes; the using block then disposes the timer.
                open();
            }
        }

        [Fact]
        public void NoReaderAttachedIsReported()
        {
            FingerprintManager.Instance.unInitDevice(); // as at the program's start
            string hint = null;
            // Opened from a page through JSEvent; the step closes the window once the
            // not-connected hint appears.
            While(() => new JSEvent().getFingerprint(2), f =>
            {
                hint = Hint(f);
                if (hint == "您还未连接指纹仪！")
                    Ui.Call(f, "pb_close_Click", null, EventArgs.Empty);
            });
            Assert.Equal("您还未连接指纹仪！", hint);
            // Nothing was captured, so the stored fingerprint data stays empty.
            Assert.Equal("", GlobalSettings.FingerprintData);
        }

        [Fact]
        public void EnrolmentTakesThreeScansOfOneFingerMergesAndStoresThem()
        {
            Directory.CreateDirectory(reader);
            // The enrolment stores its result under this login name in the Finger section of the
            // ini file, which is placed in the reader folder.
            GlobalSettings.login_user_name = "zhangsan";
            GlobalSettings.login_token = "token-1";
            GlobalSettings.strFingerInIPath = Path.Combine(reader, "FingerInfo.ini");
            Frm_Setting setting = new Frm_Setting();
            setting.Show();
            // The settings window's private handler opens enrolment modally; enrol is reused for
            // both runs below.
            Action enrol = () => Ui.Call(setting, "btn_指纹数据_Click", null, EventArgs.Empty);

            // Closed before any capture: the reader is closed and nothing is stored.
            While(enrol, f =>
            {
                // Closed as soon as the manager owns the window, before any image is placed.
                if (FingerprintManager.Instance.FormHandle == f.Handle)
                    Ui.Call(f, "pb_close_Click", null, EventArgs.Empty);
            });
            Assert.False(FingerprintManager.Instance.mHasOpenDevice);
            Assert.Equal("", UtilsHelper.ReadIniData("Finger", "zhangsan", "", GlobalSettings.strFingerInIPath));

            // The finger, another finger (refused), then the finger twice more, shifted a little.
            Queue<Tuple<bool, int>> fingers = new Queue<Tuple<bool, int>>(new[] { Tuple.Create(true, 0), Tuple.Create(false, 0), Tuple.Create(true, 1), Tuple.Create(true, 0) });
            List<string> hints = new List<string>();
            string title = null;
            While(enrol, f =>
            {
                if (FingerprintManager.Instance.FormHandle != f.Handle)
                    return;
                title = Ui.Get<Label>(f, "lb_title").Text;
                // Records each hint once, when it changes, which gives the messages in the order
                // shown.
                if (hints.LastOrDefault() != Hint(f))
                    hints.Add(Hint(f));
                // The next finger is placed only after the previous image has left the folder, so
                // scans go in one at a time; arguments are evaluated left to right, so Peek and
                // Dequeue read the same tuple.
                if (!Waiting && fingers.Count > 0)
                    Put(fingers.Peek().Item1, fingers.Dequeue().Item2);
            });
            Assert.Equal("指纹注册", title);
            Assert.Equal(new[]
            {
                "指纹注册需要连续3次采集同一手指,请将手指放置于采集窗。",
                "指纹注册还需要连续2次采集同一手指，请将手指再次放置于采集窗。",
                "请确认采集的是同一手指的指纹！",
                "指纹注册还需要连续1次采集同一手指，请将手指再次放置于采集窗。",
                "采集成功,准备上传数据。",
            }, hints);
            // Enrolment closes the device again when it finishes.
            Assert.False(FingerprintManager.Instance.mHasOpenDevice);

            // "template,image", both Base64; the image is the reader's 256 x 360 picture.
            string[] data = GlobalSettings.FingerprintData.Split(',');
            Assert.Equal(2, data.Length);
            Assert.NotEmpty(Convert.FromBase64String(data[0]));
            using (Bitmap img = new Bitmap(new MemoryStream(Convert.FromBase64String(data[1]))))
                Assert.Equal(new Size(256, 360), img.Size);
            // The ini entry decrypts to "0," followed by the login token.
            Assert.Equal("0,token-1", EncryptHelper.DecryptString(UtilsHelper.ReadIniData("Finger", "zhangsan", "", GlobalSettings.strFingerInIPath)));
        }

        [Fact]
        public void VerificationTakesOneScanAndTheWindowStaysOnTop()
        {
            Directory.CreateDirectory(reader);
            // stage 0 means the window has not been stepped yet; 1 means TopMost was cleared and
            // the step is waiting for it to return; 2 means the finger was placed.
            int stage = 0;
            string title = null;
            string data = null;
            // The value getFingerprint returns is captured in data once the modal window closes.
            While(() => data = new JSEvent().getFingerprint(2), f =>
            {
                if (FingerprintManager.Instance.FormHandle != f.Handle)
                    return;
                title = Ui.Get<Label>(f, "lb_title").Text;
                if (stage == 0)
                {
                    f.TopMost = false; // taken off the top: the window puts itself back within a second
                    stage = 1;
                }
                else if (stage == 1 && f.TopMost)
                {
                    // The scan is placed only after TopMost is back, so reaching stage 2 shows
                    // that the window restored it.
                    Put(true, 0);
                    stage = 2;
                }
            });
            Assert.Equal("指纹校验", title);
            Assert.Equal(2, stage);
            // The page receives the same string that the program keeps in
            // GlobalSettings.FingerprintData.
            Assert.Equal(GlobalSettings.FingerprintData, data);
            string[] parts = data.Split(',');
            Assert.Equal(2, parts.Length);
            Assert.NotEmpty(Convert.FromBase64String(parts[0]));
            Assert.NotEmpty(Convert.FromBase64String(parts[1]));
            Assert.False(FingerprintManager.Instance.mHasOpenDevice);
        }
    }
}
