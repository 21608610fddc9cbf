/*
 * Exercises the TRTC cloud wrapper through its shared instance. Each test attaches a Recorder as a
 * callback, calls the cloud, then reads the callbacks back in the order they were raised. Recorder
 * builds a transparent proxy for the callback interface, queues every callback with its arguments
 * and hands them out through Next, which drops calls that don't match while it waits. All tests
 * use one static cloud, so each test enters its own random room and its Recorder removes itself on
 * dispose; a sub-cloud plays the second participant.
 */
using System;
using System.Collections.Concurrent;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using ManageLiteAV;
using Xunit;

namespace BRIROVIA.Tests
{
    // ManageLiteAV through ITRTCCloud.getTRTCShareInstance(), answered by the TRTC SDK stand-in (stubs/liteav).
    public class ManageLiteAVTests
    {
        /// <summary>
        /// Called straight from liteav.dll with the Cdecl convention; one test calls it with 1
        /// before entering a room.
        /// </summary>
        [DllImport("liteav.dll", EntryPoint = "setNetEnv", CallingConvention = CallingConvention.Cdecl)]
        private static extern void setNetEnv(int bTestEnv);

        /// <summary>
        /// One instance for every test in the class, so each Recorder sees only the callbacks
        /// raised while it is attached.
        /// </summary>
        private static readonly ITRTCCloud cloud = ITRTCCloud.getTRTCShareInstance();
        private static readonly Random random = new Random();

        // An ITRTCCloudCallback added to a cloud that records every callback with its arguments.
        internal sealed class Recorder : RealProxy, IDisposable
        {
            /// <summary>
            /// The default backing store of a BlockingCollection is a ConcurrentQueue, so calls are
            /// taken first in, first out and may be added from any thread.
            /// </summary>
            private readonly BlockingCollection<Tuple<string, object[]>> calls = new BlockingCollection<Tuple<string, object[]>>();
            private readonly ITRTCCloud trtc;

            /// <summary>
            /// The proxy's base type is the callback interface, so the transparent proxy casts to
            /// ITRTCCloudCallback; because it is registered here, recording starts at construction.
            /// </summary>
            public Recorder(ITRTCCloud trtc) : base(typeof(ITRTCCloudCallback))
            {
                this.trtc = trtc;
                trtc.addCallback((ITRTCCloudCallback)GetTransparentProxy());
            }

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                // Equals compares its argument with this proxy by reference and GetHashCode
                // answers 0; neither is queued, since only a null result is recorded. Every other
                // call returns null, which suits void callbacks.
                object result = call.MethodName == "Equals" ? ReferenceEquals(call.Args[0], GetTransparentProxy()) : call.MethodName == "GetHashCode" ? (object)0 : null;
                if (result == null) calls.Add(Tuple.Create(call.MethodName, call.Args));
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            // The arguments of the next call of that name (and match) within ms, else null.
            public object[] Next(string name, Func<object[], bool> match = null, int ms = 5000)
            {
                // The remaining time is recomputed on each pass, for example 200 ms after 4,800 of
                // 5,000 ms. Math.Max keeps it at 0 once the deadline passes, since a negative
                // timeout other than -1 throws and -1 waits forever.
                DateTime end = DateTime.UtcNow.AddMilliseconds(ms);
                Tuple<string, object[]> call;
                while (calls.TryTake(out call, (int)Math.Max(0, (end - DateTime.UtcNow).TotalMilliseconds)))
                    if (call.Item1 == name && (match == null || match(call.Item2))) return call.Item2;
                return null;
            }

            public void Dispose() => trtc.removeCallback((ITRTCCloudCallback)GetTransparentProxy());
        }

        /// <summary>
        /// Every test uses the same app id, and the signature is built from the user id.
        /// </summary>
        private static TRTCParams Params(string userId, uint roomId) =>
            new TRTCParams { sdkAppId = 1400000001, roomId = roomId, userId = userId, userSig = "sig-" + userId };

        /// <summary>
        /// Random isn't thread-safe, hence the lock; the result lies from 1 to int.MaxValue - 1, so
        /// a room is never 0.
        /// </summary>
        private static uint NewRoom() { lock (random) return (uint)random.Next(1, int.MaxValue); }

        [Fact]
        public void EnterRoom_AnswersWithTheElapsedTime_AndExitRoomWithOnExitRoom()
        {
            using (var r = new Recorder(cloud))
            {
                TRTCParams p = Params("alice", NewRoom());
                setNetEnv(1);
                cloud.enterRoom(ref p, TRTCAppScene.TRTCAppSceneVideoCall);
                // A successful entry reports a positive elapsed time.
                Assert.True((int)r.Next("onEnterRoom")[0] > 0);
                cloud.exitRoom();
                // onExitRoom's first argument must be 0 here.
                Assert.Equal(0, r.Next("onExitRoom")[0]);
            }
        }

        [Fact]
        public void EnterRoom_WithBadParameters_AnswersWithAnError()
        {
            using (var r = new Recorder(cloud))
            {
                TRTCParams p = Params("", NewRoom());
                cloud.enterRoom(ref p, TRTCAppScene.TRTCAppSceneVideoCall);
                // onError must be raised before onEnterRoom, because waiting for onError discards
                // anything earlier.
                Assert.Equal(TXLiteAVError.ERR_ENTER_ROOM_PARAM_NULL, r.Next("onError")[0]);
                Assert.True((int)r.Next("onEnterRoom")[0] < 0);
            }
        }

        [Fact]
        public void LocalPreview_RaisesCameraReadyAndTheFirstLocalFrame()
        {
            using (var r = new Recorder(cloud))
            {
                // No window handle is passed, so nothing is drawn, yet the callbacks must still
                // come.
                cloud.startLocalPreview(IntPtr.Zero);
                Assert.NotNull(r.Next("onCameraDidReady"));
                // The local stream's first frame is reported with an empty user id.
                Assert.Equal("", r.Next("onFirstVideoFrame")[0]);
                cloud.stopLocalPreview();
            }
        }

        [Fact]
        public void Muting_ShowsInStatisticsAndVoiceVolumes()
        {
            using (var r = new Recorder(cloud))
            {
                TRTCParams p = Params("carol", NewRoom());
                cloud.enterRoom(ref p, TRTCAppScene.TRTCAppSceneVideoCall);
                cloud.startLocalPreview(IntPtr.Zero);
                cloud.startLocalAudio();
                // Reads the first entry of the local statistics in each onStatistics report.
                Func<object[], TRTCLocalStatistics> local = a => ((TRTCStatistics)a[0]).localStatisticsArray[0];
                Assert.NotNull(r.Next("onStatistics", a => local(a).videoBitrate > 0 && local(a).audioBitrate > 0));
                cloud.muteLocalAudio(true);
                cloud.muteLocalVideo(true);
                // Reports that still carry the old rates are skipped until one shows both bitrates
                // at 0.
                Assert.NotNull(r.Next("onStatistics", a => local(a).videoBitrate == 0 && local(a).audioBitrate == 0));
                // After muting, the first volume entry in the next voice-volume report must be 0.
                Assert.Equal(0u, ((TRTCVolumeInfo[])r.Next("onUserVoiceVolume")[0])[0].volume);
                cloud.muteLocalAudio(false);
                cloud.muteLocalVideo(false);
                cloud.stopLocalAudio();
                cloud.stopLocalPreview();
                cloud.exitRoom();
                Assert.NotNull(r.Next("onExitRoom"));
            }
        }

        [Fact]
        public void Devices_AreListedAndSwitched()
        {
            using (var r = new Recorder(cloud))
            {
                foreach (var kind in new[] { "camera", "mic", "speaker" })
                {
                    ITRTCDeviceCollection list = kind == "camera" ? cloud.getCameraDevicesList() : kind == "mic" ? cloud.getMicDevicesList() : cloud.getSpeakerDevicesList();
                    Assert.True(list.getCount() >= 2, kind);
                    // Index 1 is the second device, so each list needs at least two entries, as
                    // the assertion above checks.
                    string id = list.getDevicePID(1), name = list.getDeviceName(1);
                    if (kind == "camera") cloud.setCurrentCameraDevice(id); else if (kind == "mic") cloud.setCurrentMicDevice(id); else cloud.setCurrentSpeakerDevice(id);
                    ITRTCDeviceInfo current = kind == "camera" ? cloud.getCurrentCameraDevice() : kind == "mic" ? cloud.getCurrentMicDevice() : cloud.getCurrentSpeakerDevice();
                    Assert.Equal(id, current.getDevicePID());
                    Assert.Equal(name, current.getDeviceName());
                    // Each device info and list is released after use.
                    current.release();
                    list.release();
                }
                cloud.setCurrentMicDeviceVolume(60);
                cloud.setCurrentSpeakerVolume(70);
                Assert.Equal(60u, cloud.getCurrentMicDeviceVolume());
                Assert.Equal(70u, cloud.getCurrentSpeakerVolume());
                // The capture change must be raised before the playout change, because waiting for
                // the first one drops anything else.
                Assert.Equal(60u, r.Next("onAudioDeviceCaptureVolumeChanged")[0]);
                Assert.Equal(70u, r.Next("onAudioDevicePlayoutVolumeChanged")[0]);
            }
        }

        [Fact]
        public void MicAndSpeakerTests_ReportVolumesUntilStopped()
        {
            using (var r = new Recorder(cloud))
            {
                cloud.startMicDeviceTest(100);
                cloud.startSpeakerDeviceTest("testspeak.mp3");
                for (int i = 0; i < 3; i++)
                {
                    // Three rounds, alternating mic and speaker, each value between 1 and 100.
                    Assert.InRange((uint)r.Next("onTestMicVolume")[0], 1u, 100u);
                    Assert.InRange((uint)r.Next("onTestSpeakerVolume")[0], 1u, 100u);
                }
                cloud.stopMicDeviceTest();
                cloud.stopSpeakerDeviceTest();
                // No callback has this name, so the call takes and drops everything queued for 300
                // ms, then returns null.
                r.Next("none", null, 300); // what was raised before the stops
                // With the queue drained, 500 ms must pass with no further mic-test volume.
                Assert.Null(r.Next("onTestMicVolume", null, 500));
                // 1 ms is enough, because the 500 ms wait above already consumed anything raised
                // in that time.
                Assert.Null(r.Next("onTestSpeakerVolume", null, 1));
            }
        }

        [Fact]
        public void SecondParticipant_IsAnnouncedAndItsLeavingToo()
        {
            uint room = NewRoom();
            // The sub-cloud joins the same room as bob, while the Recorder listens only on the
            // main cloud.
            ITRTCCloud bob = cloud.createSubCloud();
            using (var r = new Recorder(cloud))
            {
                TRTCParams p = Params("alice", room), q = Params("bob", room);
                cloud.enterRoom(ref p, TRTCAppScene.TRTCAppSceneVideoCall);
                Assert.NotNull(r.Next("onEnterRoom"));
                bob.enterRoom(ref q, TRTCAppScene.TRTCAppSceneVideoCall);
                bob.startLocalPreview(IntPtr.Zero);
                bob.startLocalAudio();
                // The callbacks about bob must come in this order: entry, video available, then
                // audio available.
                Assert.Equal("bob", r.Next("onRemoteUserEnterRoom")[0]);
                Assert.Equal(new object[] { "bob", true }, r.Next("onUserVideoAvailable"));
                Assert.Equal(new object[] { "bob", true }, r.Next("onUserAudioAvailable"));
                bob.exitRoom();
                Assert.Equal("bob", r.Next("onRemoteUserLeaveRoom")[0]);
                cloud.exitRoom();
                Assert.NotNull(r.Next("onExitRoom"));
            }
            cloud.destroySubCloud(bob);
        }
    }
}
