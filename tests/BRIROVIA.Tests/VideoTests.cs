/*
 * xUnit tests that drive the doctor's main window through a video consultation while a patient sub
 * cloud of the shared TRTC cloud sits in the same room. The constructor gives each test a random
 * network environment and attaches a Recorder to the patient. Each test logs in and lets the
 * patient enter. It then opens the video view and checks both the doctor's controls and the
 * callbacks the patient receives. Dispose closes every open form, drops the patient and recorder,
 * unmutes the shared cloud, empties three registry settings, clears the main-form globals and
 * resets the environment to 0, so no test inherits another's state.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using BRIROVIA.JALVIRA;
using BRIROVIA.JALVIRA.DeviceTest;
using BRIROVIA.JALVIRA.TRTC;
using BRIROVIA.Kernel;
using DevExpress.XtraEditors;
using ManageLiteAV;
using Xunit;
using static BRIROVIA.Tests.MainWindowTests;

namespace BRIROVIA.Tests
{
    /// <summary>
    /// Video consultation from the home page's link 视频问诊 (room 1001 as doctor1), with a patient in the
    /// same room (a sub cloud of the TRTC stand-in); each test in a network environment of its own.
    /// </summary>
    public class VideoTests : IClassFixture<ServerFixture>, IDisposable
    {
        /// <summary>
        /// Native switch for the network environment. The constructor passes it the same value it
        /// stores in testEnv, and Dispose sets it back to 0.
        /// </summary>
        [DllImport("liteav.dll", EntryPoint = "setNetEnv", CallingConvention = CallingConvention.Cdecl)]
        private static extern void setNetEnv(int bTestEnv);

        /// <summary>
        /// As a field initializer this runs before the constructor body, so the patient cloud
        /// exists before InitGlobalSettings and before testEnv is chosen.
        /// </summary>
        readonly ITRTCCloud patient = DataManager.GetInstance().trtcCloud.createSubCloud();
        /// <summary>
        /// Collects the calls the patient cloud receives. Told searches these for an expected
        /// callback.
        /// </summary>
        readonly ManageLiteAVTests.Recorder seen;

        public VideoTests(ServerFixture server)
        {
            Program.InitGlobalSettings();
            // Next(1000, int.MaxValue) yields 1000 to int.MaxValue - 1, so a test's environment
            // never equals the 0 that Dispose restores.
            DataManager.GetInstance().testEnv = new Random().Next(1000, int.MaxValue);
            setNetEnv(DataManager.GetInstance().testEnv);
            seen = new ManageLiteAVTests.Recorder(patient);
        }

        public void Dispose()
        {
            // ToArray takes a snapshot, because closing a form removes it from
            // Application.OpenForms while the loop is still walking it.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
            {
                f.Close();
                // Closing does not dispose every form, for example one that was never shown or one
                // shown modally, so any survivor is disposed explicitly.
                if (!f.IsDisposed)
                {
                    f.Dispose();
                }
            }
            seen.Dispose();
            DataManager.GetInstance().trtcCloud.destroySubCloud(patient);
            // Leaving mutes the shared cloud; the next user of it starts unmuted.
            DataManager.GetInstance().trtcCloud.muteLocalAudio(false);
            DataManager.GetInstance().trtcCloud.muteLocalVideo(false);
            // These keys are emptied so the next test's login and tab mode start from blank
            // values.
            foreach (string key in new[] { "MultiTab", "UserList", "loginUserName" })
            {
                RegistryHelper.SaveAppSetting(key, "");
            }
            GlobalSettings.frmMain = null;
            GlobalSettings.frmMainEx = null;
            DataManager.GetInstance().testEnv = 0;
            setNetEnv(0);
        }

        void PatientEnters(bool camera)
        {
            // The patient joins room 1001, the room the doctor enters, so each side raises
            // callbacks about the other.
            TRTCParams p = new TRTCParams { sdkAppId = 1400000001, roomId = 1001, userId = "patient1", userSig = "sig-patient1" };
            patient.enterRoom(ref p, TRTCAppScene.TRTCAppSceneVideoCall);
            if (camera)
            {
                // The patient's camera starts with no render window. Without this call, the
                // doctor's remote view keeps its placeholder.
                patient.startLocalPreview(IntPtr.Zero);
            }
        }

        /// <summary>Logs in, lets the patient enter (with or without camera) and clicks 视频问诊 on the home page.</summary>
        Form ClickVideoLink(bool patientCamera)
        {
            Form main = LoginAndOpenMain("zhangsan", "123456");
            PatientEnters(patientCamera);
            Click(PageLink(main, "视频问诊"));
            return main;
        }

        /// <summary>Waits, pumping messages, until the patient has been told name(args).</summary>
        void Told(string name, params object[] args)
        {
            // The arguments must match in count, order and value via Equals. For example,
            // Told("onUserVideoAvailable", "doctor1", true) fails with the message
            // "onUserVideoAvailable(doctor1, True)" if no such call arrives within the 10000
            // timeout.
            Assert.True(Ui.WaitFor(() => seen.Next(name, a => a.SequenceEqual(args), 0) != null, 10000), name + "(" + string.Join(", ", args) + ")");
        }

        /// <summary>The page calls the client on the browser's thread: waits for the field the call sets.</summary>
        static T Opened<T>(Form main, string field) where T : Control
        {
            T c = null;
            // The lambda assigns c on each poll, so the control found on the last successful poll
            // is returned. It must exist and also be visible.
            Assert.True(Ui.WaitFor(() => (c = Ui.Get<T>(main, field)) != null && c.Visible, 10000), field);
            return c;
        }

        static void Press(Control c)
        {
            // Raises the click through the control's OnClick method by name, so the test does not
            // depend on the button's screen position.
            Ui.Call(c, "OnClick", EventArgs.Empty);
        }

        static SimpleButton Button(Control c, string name)
        {
            return Ui.Get<SimpleButton>(c, name);
        }

        static bool Shows(Control c, string placeholder)
        {
            return Ui.Get<PictureBox>(c, placeholder).Visible;
        }

        /// <summary>Presses the settings button and returns the title of the window it opened.</summary>
        static string SettingsTitle(Control c)
        {
            string title = null;
            // The handler is registered before the press so it is ready when the test form opens.
            // It reads the title and closes the form; if no such form appears, title stays null.
            OnDialog<TRTCDeviceTestForm>(f =>
            {
                title = Ui.Get<Label>(f, "lb_title").Text;
                f.Close();
            });
            Press(Button(c, "btn_setting"));
            return title;
        }

        [Fact]
        public void VideoLink_EntersTheRoom_ShowsBothViews_AndLeaves()
        {
            Form main = ClickVideoLink(true);
            TRTCVideoControl video = Opened<TRTCVideoControl>(main, "trtcVideoControl");
            Assert.False(Ui.Get<TRTCVideoControlBar>(main, "trtcVideoControlBar").Visible);
            Told("onRemoteUserEnterRoom", "doctor1");
            Told("onUserVideoAvailable", "doctor1", true);
            // Each placeholder picture hides while its stream plays: pb_small for the doctor's own
            // camera, pb_big for the patient.
            Assert.True(Ui.WaitFor(() => !Shows(video, "pb_small") && !Shows(video, "pb_big")), "local and remote video");

            // The remote placeholder returns when the patient mutes video and again when the
            // patient leaves the room.
            patient.muteLocalVideo(true);
            Assert.True(Ui.WaitFor(() => Shows(video, "pb_big")), "the patient's camera off");
            patient.muteLocalVideo(false);
            Assert.True(Ui.WaitFor(() => !Shows(video, "pb_big")));
            patient.exitRoom();
            Assert.True(Ui.WaitFor(() => Shows(video, "pb_big")), "the patient left");

            Assert.Equal("本地音视频检测", SettingsTitle(video));
            // The patient re-enters without a camera. The doctor's video is still announced, and
            // exit then reports leave reason 0.
            PatientEnters(false);
            Told("onRemoteUserEnterRoom", "doctor1");
            Told("onUserVideoAvailable", "doctor1", true);
            Press(Button(video, "btn_exit"));
            Told("onRemoteUserLeaveRoom", "doctor1", 0);
            Assert.False(video.Visible);
        }

        [Fact]
        public void MicAndCamera_StayInStepBetweenVideoAndBar_ThroughCollapseExpandAndFullSize()
        {
            Form main = ClickVideoLink(false);
            TRTCVideoControl video = Opened<TRTCVideoControl>(main, "trtcVideoControl");
            TRTCVideoControlBar bar = Ui.Get<TRTCVideoControlBar>(main, "trtcVideoControlBar");
            Told("onUserVideoAvailable", "doctor1", true);

            // Muting in the full view updates the collapsed bar's button text and reaches the
            // patient as audio unavailable.
            Press(Button(video, "btn_voice"));
            Assert.Equal("解除静音", Button(bar, "btn_voice").Text);
            Told("onUserAudioAvailable", "doctor1", false);
            // Closing the full view collapses it into the bar rather than leaving the room.
            Press(Button(video, "btn_close"));
            Assert.True(bar.Visible && !video.Visible);
            Assert.Equal("处方系统视频问诊", Ui.Get<Label>(bar, "lb_title").Text);

            // Toggles on the bar are mirrored back onto the full view, and the own-camera
            // placeholder shows after reopening.
            Press(Button(bar, "btn_video"));
            Assert.Equal("启动视频", Button(video, "btn_video").Text);
            Told("onUserVideoAvailable", "doctor1", false);
            Press(Button(bar, "btn_voice"));
            Assert.Equal("静音", Button(video, "btn_voice").Text);
            Told("onUserAudioAvailable", "doctor1", true);
            Press(Button(bar, "btn_open"));
            Assert.True(video.Visible && !bar.Visible);
            Assert.True(Shows(video, "pb_small"), "own camera off");

            Panel pages = Ui.Get<Panel>(main, "sp_pages");
            // The docked view is 450 by 320 at the top right of sp_pages. With a page width of
            // 1200 that is x = 750, y = 0. btn_switchScreen toggles between this and the full page
            // size.
            Assert.Equal(new Rectangle(pages.Width - 450, 0, 450, 320), video.Bounds);
            Press(Button(video, "btn_switchScreen"));
            Assert.Equal(new Rectangle(Point.Empty, pages.Size), video.Bounds);
            Press(Button(video, "btn_switchScreen"));
            Assert.Equal(new Rectangle(pages.Width - 450, 0, 450, 320), video.Bounds);

            Press(Button(video, "btn_close"));
            Press(Button(bar, "btn_exit"));
            Told("onRemoteUserLeaveRoom", "doctor1", 0);
            Assert.False(video.Visible || bar.Visible);
        }

        [Fact]
        public void SingleTab_VideoLinkOpensTheVideoWindow_WhichClosesWhenThePatientLeaves()
        {
            // With MultiTab "0" the link opens a separate Frm_TRTCMain window instead of the
            // embedded control.
            RegistryHelper.SaveAppSetting("MultiTab", "0");
            Form main = ClickVideoLink(true);
            Frm_TRTCMain video = Opened<Frm_TRTCMain>(main, "frmTRTCMain");
            Assert.Equal("处方系统视频问诊", video.Text);
            Told("onUserVideoAvailable", "doctor1", true);
            Assert.True(Ui.WaitFor(() => !Shows(video, "pb_small") && !Shows(video, "pb_big")), "local and remote video");
            // The camera shows before the entry is answered; onEnterRoom then unmutes, so mute after it.
            Assert.True(Ui.WaitFor(() => Ui.Get<bool>(video, "mIsEnterSuccess")), "entered");

            Press(Button(video, "btn_voice"));
            Told("onUserAudioAvailable", "doctor1", false);
            Press(Button(video, "btn_video"));
            Told("onUserVideoAvailable", "doctor1", false);
            Assert.Equal("本地音视频检测", SettingsTitle(video));
            Press(Button(video, "btn_video"));
            Told("onUserVideoAvailable", "doctor1", true);

            // The patient leaving disposes the window and clears the field, so the next click
            // builds a fresh window that enters the room again.
            patient.exitRoom();
            Assert.True(Ui.WaitFor(() => video.IsDisposed), "closed when the patient left");
            Assert.Null(Ui.Get<Frm_TRTCMain>(main, "frmTRTCMain"));
            Click(PageLink(main, "视频问诊"));
            video = Opened<Frm_TRTCMain>(main, "frmTRTCMain");
            Assert.True(Ui.WaitFor(() => !Shows(video, "pb_small")), "in the room again");
            Press(Button(video, "btn_exit"));
            Assert.True(Ui.WaitFor(() => video.IsDisposed));
            Assert.Null(Ui.Get<Frm_TRTCMain>(main, "frmTRTCMain"));
        }

        [Theory]
        [InlineData("0", "")]
        [InlineData("1", "{\"sdkappid\":0,\"roomid\":1001,\"userId\":\"doctor1\",\"userSig\":\"sig\",\"privateMapKey\":\"\"}")]
        public void AFailedEntry_ShowsTheSdkErrorInMessageForm(string multiTab, string json)
        {
            // Both cases expect the same two messages: an empty JSON in single-tab mode and
            // sdkappid 0 in multi-tab mode.
            RegistryHelper.SaveAppSetting("MultiTab", multiTab);
            LoginAndOpenMain("zhangsan", "123456");
            // The second message opens inside the first one's modal loop: the topmost is closed first.
            Dictionary<MessageForm, string> shown = new Dictionary<MessageForm, string>();
            // collect re-registers itself after each dialog until two are gathered. The predicate
            // picks the last visible MessageForm, which is the innermost modal one.
            Action collect = null;
            collect = () => OnDialog<MessageForm>(m =>
            {
                shown[m] = Ui.Get<Label>(m, "lb_content").Text;
                m.Close();
                if (shown.Count < 2)
                {
                    collect();
                }
            }, m => m == Application.OpenForms.OfType<MessageForm>().Last(f => f.Visible));
            collect();
            // startVideo is called directly so the test can supply the failing room JSON.
            new JSEvent().startVideo(json, "处方系统视频问诊");
            Assert.True(Ui.WaitFor(() => shown.Count == 2 && !shown.Keys.Any(m => m.Visible)));
            // The texts are sorted by length, longest first, so the check does not depend on which
            // message arrived first.
            Assert.Equal(new[] { "SDK出错[err:ERR_ENTER_ROOM_PARAM_NULL,msg:enterRoom: invalid sdkAppId]", "进房失败，请重试" }, shown.Values.OrderBy(s => s.Length).Reverse());
        }
    }
}
