/*
 * Exercises the device-check window against the shared TRTC cloud from DataManager: each test
 * shows a fresh form, drives its controls by their private names through the Ui reflection
 * helpers, and checks what the cloud reports back. The cloud is a process-wide instance, so
 * Dispose closes the form and resets the camera, mic and speaker to their first devices and both
 * volumes to 80. That keeps one test's choices from leaking into the next. Error dialogs are
 * caught with OnDialog from MainWindowTests, and callback traffic is read through the Recorder
 * from ManageLiteAVTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.DeviceTest;
using BRIROVIA.JALVIRA.TRTC;
using DevExpress.XtraEditors;
using ManageLiteAV;
using Xunit;
using static BRIROVIA.Tests.MainWindowTests;

namespace BRIROVIA.Tests
{
    /// <summary>
    /// The device window 本地音视频检测 on the shared cloud of the TRTC stand-in, whose devices are
    /// stubs/liteav/devices.txt (two of each; the first is current).
    /// </summary>
    public class DeviceTestFormTests : IDisposable
    {
        /// <summary>
        /// Taken from the DataManager singleton, so every test and the form share one cloud and its
        /// callback list.
        /// </summary>
        readonly ITRTCCloud cloud = DataManager.GetInstance().trtcCloud;
        readonly TRTCDeviceTestForm form = new TRTCDeviceTestForm();

        /// <summary>
        /// Close and Dispose are skipped when a test already disposed the form, as the closing test
        /// does through pb_close; the cloud reset below runs either way.
        /// </summary>
        public void Dispose()
        {
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
            cloud.setCurrentCameraDevice("cam-0");
            cloud.setCurrentMicDevice("mic-0");
            cloud.setCurrentSpeakerDevice("spk-0");
            cloud.setCurrentMicDeviceVolume(80);
            cloud.setCurrentSpeakerVolume(80);
        }

        /// <summary>
        /// Looks up a control on this test's form by its field name.
        /// </summary>
        T Get<T>(string name)
        {
            return Ui.Get<T>(form, name);
        }

        static void Press(Control c)
        {
            // Invokes the protected OnClick through reflection, which raises Click as a real click
            // would, without the window needing focus.
            Ui.Call(c, "OnClick", EventArgs.Empty);
        }

        [Fact]
        public void Lists_ShowTheCurrentDevices_AndChoosingOrSlidingSetsThem()
        {
            // A non-default camera and distinct volumes are set before Show, so the asserts below
            // show that the form reads the current state when it loads instead of defaulting to
            // the first item.
            cloud.setCurrentCameraDevice("cam-1");
            cloud.setCurrentMicDevice("mic-0");
            cloud.setCurrentSpeakerDevice("spk-0");
            cloud.setCurrentMicDeviceVolume(70);
            cloud.setCurrentSpeakerVolume(50);
            form.Show();
            ComboBoxEdit camera = Get<ComboBoxEdit>("cameraDeviceComboBox"), mic = Get<ComboBoxEdit>("micDeviceComboBox"), speaker = Get<ComboBoxEdit>("speakerDeviceComboBox");
            // The combo's item list is read from its private items field, in the order the cloud
            // lists the devices.
            Assert.Equal(new object[] { "Integrated Camera", "USB Camera" }, Ui.Get<List<object>>(camera.Properties.Items, "items"));
            // cam-1 is current, so the camera box shows the second name while mic and speaker show
            // their first entries.
            Assert.Equal(new[] { "USB Camera", "Built-in Microphone", "Built-in Speakers" }, new[] { camera.Text, mic.Text, speaker.Text });
            Assert.Equal(70, Get<TrackBar>("micVolumeTrackBar").Value);
            Assert.Equal("70%", Get<Label>("micVolumeNumLabel").Text);
            Assert.Equal("50%", Get<Label>("speakerVolumeNumLabel").Text);

            // Changing SelectedIndex alone must reach the cloud: index 0 maps to cam-0, and index
            // 1 maps to mic-1 and spk-1.
            camera.SelectedIndex = 0;
            mic.SelectedIndex = 1;
            speaker.SelectedIndex = 1;
            Assert.Equal(new[] { "cam-0", "mic-1", "spk-1" }, new[] { cloud.getCurrentCameraDevice(), cloud.getCurrentMicDevice(), cloud.getCurrentSpeakerDevice() }.Select(d => d.getDevicePID()));

            foreach (string name in new[] { "mic", "speaker" })
            {
                TrackBar volume = Get<TrackBar>(name + "VolumeTrackBar");
                // Setting Value in code does not raise Scroll, so OnScroll is called by hand to
                // run the form's handler, which updates both the percentage label and the cloud
                // volume.
                volume.Value = 30;
                Ui.Call(volume, "OnScroll", EventArgs.Empty);
                Assert.Equal("30%", Get<Label>(name + "VolumeNumLabel").Text);
            }
            // Both volumes come back as the unsigned slider value 30, unchanged.
            Assert.Equal(new[] { 30u, 30u }, new[] { cloud.getCurrentMicDeviceVolume(), cloud.getCurrentSpeakerVolume() });
        }

        [Fact]
        public void SpeakerAndMicTests_ShowTheLevelUntilStopped()
        {
            // The speaker test plays this mp3 from the Resources folder beside the program
            // assembly; checking it first gives a clear cause if the file was not copied.
            Assert.True(File.Exists(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location), "Resources", "testspeak.mp3")));
            form.Show();
            SimpleButton speakerTest = Get<SimpleButton>("speakerTestBtn"), micTest = Get<SimpleButton>("micTestBtn");
            ProgressBar speakerLevel = Get<ProgressBar>("speakerProgressBar"), micLevel = Get<ProgressBar>("micProgressBar");
            // Each press starts its test, and the button label switches to the stop text while the
            // test runs.
            Press(speakerTest);
            Press(micTest);
            Assert.Equal("停止", speakerTest.Text);
            Assert.Equal("停止", micTest.Text);
            // Levels arrive from cloud callbacks asynchronously, so the test polls for up to 5000
            // ms until both bars are above zero.
            Assert.True(Ui.WaitFor(() => speakerLevel.Value > 0 && micLevel.Value > 0, 5000));

            // A second press stops each test and restores the original button labels.
            Press(speakerTest);
            Press(micTest);
            Assert.Equal("扬声器测试", speakerTest.Text);
            Assert.Equal("麦克风测试", micTest.Text);
            // A flat 500 ms wait (the predicate never holds) lets any late volume callback arrive
            // before the test checks that both bars are back to 0.
            Ui.WaitFor(() => false, 500);
            Assert.Equal(0, speakerLevel.Value + micLevel.Value);
        }

        [Fact]
        public void DeviceErrors_AreShownToTheUser()
        {
            form.Show();
            // shown registers a one-shot handler for the next Frm_MessageBox, runs raise, then
            // waits up to 5 s for the handler to record the box's text and close it; registering
            // before raising means a dialog that opens at once is not missed.
            Func<Action, string> shown = raise =>
            {
                string text = null;
                OnDialog<Frm_MessageBox>(m =>
                {
                    text = Ui.Get<Label>(m, "lb_content").Text;
                    m.Close();
                });
                raise();
                Assert.True(Ui.WaitFor(() => text != null, 5000));
                return text;
            };
            // Each of the four device error codes passed to onError has its own fixed message
            // behind an "Error: " prefix.
            Assert.Equal("Error: 未检出到扬声器，请检查本地电脑设备。", shown(() => form.onError(TXLiteAVError.ERR_SPEAKER_START_FAIL, "", IntPtr.Zero)));
            Assert.Equal("Error: 未检出到麦克风，请检查本地电脑设备。", shown(() => form.onError(TXLiteAVError.ERR_MIC_START_FAIL, "", IntPtr.Zero)));
            Assert.Equal("Error: 未检出到摄像头，请检查本地电脑设备。", shown(() => form.onError(TXLiteAVError.ERR_CAMERA_START_FAIL, "", IntPtr.Zero)));
            Assert.Equal("Error: 摄像头被其他应用占用，请检查。", shown(() => form.onError(TXLiteAVError.ERR_CAMERA_OCCUPY, "", IntPtr.Zero)));
            // An empty userId makes enterRoom fail; the error reaches the form through the cloud's
            // callbacks and shows the SDK error name and message.
            TRTCParams noUser = new TRTCParams { sdkAppId = 1400000001, roomId = 1, userId = "", userSig = "" };
            Assert.Equal("SDK出错[err:ERR_ENTER_ROOM_PARAM_NULL,msg:enterRoom: invalid userId]", shown(() => cloud.enterRoom(ref noUser, TRTCAppScene.TRTCAppSceneVideoCall)));
        }

        [Fact]
        public void Closing_StopsTheTestsAndThePreview_AndRemovesTheCallbacks()
        {
            form.Show();
            // Both tests are running, so the close has something to stop.
            Press(Get<SimpleButton>("speakerTestBtn"));
            Press(Get<SimpleButton>("micTestBtn"));
            // The Recorder collects cloud callbacks from here until the using block ends.
            using (ManageLiteAVTests.Recorder r = new ManageLiteAVTests.Recorder(cloud))
            {
                // A mic volume event shows the mic test is live before the window is closed.
                Assert.NotNull(r.Next("onTestMicVolume"));
                Press(Get<PictureBox>("pb_close"));
                Assert.True(form.IsDisposed);
                // Drains events for 300 ms under a name that never matches, discarding anything
                // queued before the close.
                r.Next("none", null, 300);
                // After the drain, 500 ms without a mic volume and no speaker volume event show
                // that the close stopped both tests.
                Assert.Null(r.Next("onTestMicVolume", null, 500));
                Assert.Null(r.Next("onTestSpeakerVolume", null, 1));
                // The preview is started on the cloud directly, showing that the cloud still runs
                // and delivers callbacks after the form is gone.
                cloud.startLocalPreview(IntPtr.Zero);
                Assert.NotNull(r.Next("onCameraDidReady"));
                cloud.stopLocalPreview();
            }
            // The form must be gone from the cloud's private m_callbacks list, so later callbacks
            // no longer reach the disposed window.
            Assert.DoesNotContain(form, Ui.Get<List<ITRTCCloudCallback>>(cloud, "m_callbacks"));
        }
    }
}
