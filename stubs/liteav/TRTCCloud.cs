// Stand-in for the native TRTC SDK (liteav.dll), which can't be had here: the cloud and its device
// manager, which the wrapper calls through pointers and which answer through the callback tables the
// wrapper registers. A room is a folder under the temp directory in which every participant on this
// machine (another instance of the program, a sub cloud, a test) keeps a presence file; one loop per
// cloud polls it, runs the device tests and raises all callbacks in order. Into the windows it is given
// for the local preview and the remote views it draws a coloured frame naming the camera or the user.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using unsafe Fv = delegate* unmanaged[Stdcall]<void>;
using unsafe Fi = delegate* unmanaged[Stdcall]<int, void>;
using unsafe Fu = delegate* unmanaged[Stdcall]<uint, void>;
using unsafe Fub = delegate* unmanaged[Stdcall]<uint, byte, void>;
using unsafe Fs = delegate* unmanaged[Stdcall]<sbyte*, void>;
using unsafe Fsi = delegate* unmanaged[Stdcall]<sbyte*, int, void>;
using unsafe Fsb = delegate* unmanaged[Stdcall]<sbyte*, byte, void>;
using unsafe Fsiii = delegate* unmanaged[Stdcall]<sbyte*, int, int, int, void>;
using unsafe Fe = delegate* unmanaged[Stdcall]<int, sbyte*, void*, void>;
using unsafe Fstat = delegate* unmanaged[Stdcall]<liteav.TRTCStatistics*, void>;
using unsafe Fvol = delegate* unmanaged[Stdcall]<liteav.TRTCVolumeInfo*, uint, uint, void>;
using unsafe Flog = delegate* unmanaged[Stdcall]<sbyte*, int, sbyte*, void>;

namespace liteav
{
    // The callback interfaces: one function pointer a method, filled in by the wrapper.
    public struct ITRTCCloudCallback
    {
        public IntPtr onError, onWarning, onEnterRoom, onExitRoom, onSwitchRole, onSwitchRoom, onConnectOtherRoom, onDisconnectOtherRoom,
            onUserEnter, onUserExit, onRemoteUserEnterRoom, onRemoteUserLeaveRoom, onUserVideoAvailable, onUserSubStreamAvailable,
            onUserAudioAvailable, onUserVoiceVolume, onStatistics, onFirstVideoFrame, onFirstAudioFrame, onSendFirstLocalVideoFrame,
            onSendFirstLocalAudioFrame, onPlayBGMBegin, onPlayBGMProgress, onPlayBGMComplete, onConnectionLost, onTryToReconnect,
            onConnectionRecovery, onSpeedTest, onSpeedTestResult, onCameraDidReady, onMicDidReady, onDeviceChange, onTestMicVolume,
            onTestSpeakerVolume, onAudioDeviceCaptureVolumeChanged, onAudioDevicePlayoutVolumeChanged, onRecvCustomCmdMsg,
            onMissCustomCmdMsg, onRecvSEIMsg, onStartPublishing, onStopPublishing, onStartPublishCDNStream, onStopPublishCDNStream,
            onSetMixTranscodingConfig, onStartPublishMediaStream, onUpdatePublishMediaStream, onStopPublishMediaStream,
            onCdnStreamStateChanged, onAudioEffectFinished, onScreenCaptureCovered, onScreenCaptureStarted, onScreenCapturePaused,
            onScreenCaptureResumed, onScreenCaptureStoped, onSnapshotComplete, onLocalRecordBegin, onLocalRecording,
            onLocalRecordComplete, onRemoteVideoStatusUpdated;
    }

    public struct ITRTCLogCallback { public IntPtr onLog; }

    public unsafe struct ITRTCCloud
    {
        private IntPtr h;
        internal TRTCCloudImpl C => (TRTCCloudImpl)GCHandle.FromIntPtr(h).Target;
        public ITRTCCloud* createSubCloud() => new TRTCCloudImpl().self;
        public void destroySubCloud(ITRTCCloud* subCloud) => subCloud->C.Destroy();
        public void addCallback(ITRTCCloudCallback* callback) { lock (C) C.cbs.Add((IntPtr)callback); }
        public void removeCallback(ITRTCCloudCallback* callback) { lock (C) C.cbs.Remove((IntPtr)callback); }
        public void setLogCallback(ITRTCLogCallback* callback) { lock (C) C.logCb = (IntPtr)callback; }
        public void setConsoleEnabled(bool enabled) => C.console = enabled;
        public void setLogLevel(TRTCLogLevel level) => C.logLevel = (int)level;
        public sbyte* getSDKVersion() => LiteAVNative.getLiteAvSDKVersion();
        public void enterRoom(TRTCParams* p, TRTCAppScene scene) => C.EnterRoom(p->sdkAppId, p->roomId, Native.Str(p->strRoomId), Native.Str(p->userId), Native.Str(p->userSig), scene);
        public void exitRoom() => C.ExitRoom();
        /// <summary>
        /// Encoder, QoS and small-stream settings are only logged here and change nothing that is
        /// later sent or reported, whereas the real SDK applies them to encoding and to the
        /// network.
        /// </summary>
        public void setVideoEncoderParam(TRTCVideoEncParam* p) => C.Log($"setVideoEncoderParam resolution={p->videoResolution} fps={p->videoFps} bitrate={p->videoBitrate}");
        public void setNetworkQosParam(TRTCNetworkQosParam* p) => C.Log($"setNetworkQosParam preference={p->preference} mode={p->controlMode}");
        public void enableSmallVideoStream(bool enable, TRTCVideoEncParam* p) => C.Log($"enableSmallVideoStream {enable} resolution={p->videoResolution}");
        /// <summary>
        /// Fill mode, mirror and rotation are only logged and the drawn frame ignores them, whereas
        /// the real SDK applies them to the rendered video.
        /// </summary>
        public void setLocalViewFillMode(TRTCVideoFillMode mode) => C.Log("setLocalViewFillMode " + mode);
        public void setLocalViewMirror(bool mirror) => C.Log("setLocalViewMirror " + mirror);
        public void setLocalViewRotation(TRTCVideoRotation rotation) => C.Log("setLocalViewRotation " + rotation);
        public void setVideoEncoderMirror(bool mirror) => C.Log("setVideoEncoderMirror " + mirror);
        /// <summary>
        /// Only logged, whereas the real SDK applies the beauty filter to the camera picture.
        /// </summary>
        public void setBeautyStyle(TRTCBeautyStyle style, uint beauty, uint white, uint ruddiness) => C.Log($"setBeautyStyle {style} {beauty} {white} {ruddiness}");
        public void setPriorRemoteVideoStreamType(TRTCVideoStreamType type) => C.Log("setPriorRemoteVideoStreamType " + type);
        public void setRemoteViewFillMode(sbyte* userId, TRTCVideoFillMode mode) => C.Log($"setRemoteViewFillMode {Native.Str(userId)} {mode}");
        public void startLocalAudio() => C.LocalAudio(true);
        public void stopLocalAudio() => C.LocalAudio(false);
        public void startLocalPreview(IntPtr rendView) => C.Preview(true, rendView);
        public void stopLocalPreview() => C.Preview(false, IntPtr.Zero);
        public void muteLocalAudio(bool mute) => C.Mute(false, mute);
        public void muteLocalVideo(bool mute) => C.Mute(true, mute);
        public void startRemoteView(sbyte* userId, IntPtr rendView) => C.RemoteView(Native.Str(userId), rendView);
        public void stopRemoteView(sbyte* userId) => C.StopRemoteView(Native.Str(userId));
        public void stopAllRemoteView() => C.StopRemoteView(null);
        public ITXDeviceManager* getDeviceManager() => C.dm;
    }

    public unsafe struct ITXDeviceManager
    {
        private IntPtr h;
        private TRTCCloudImpl C => (TRTCCloudImpl)GCHandle.FromIntPtr(h).Target;
        public ITXDeviceCollection* getDevicesList(TXMediaDeviceType type)
        {
            var strings = new List<string>();
            lock (TXDevices.all) foreach (string[] d in TXDevices.all[(int)type]) { strings.Add(d[1]); strings.Add(d[0]); }
            return Native.New<ITXDeviceCollection>(Native.Strings(strings.ToArray()));
        }
        public ITXDeviceInfo* getCurrentDevice(TXMediaDeviceType type) { lock (TXDevices.all) { string[] d = TXDevices.Current((int)type); return Native.New<ITXDeviceInfo>(Native.Strings(d[1], d[0])); } }
        public int setCurrentDevice(TXMediaDeviceType type, sbyte* deviceId) { int r = TXDevices.SetCurrent((int)type, Native.Str(deviceId)); Views.Refresh(); return r; }
        public uint getCurrentDeviceVolume(TXMediaDeviceType type) => TXDevices.volume[(int)type];
        public int setCurrentDeviceVolume(TXMediaDeviceType type, uint volume) => C.SetVolume((int)type, Math.Min(volume, 100));
        public void startMicDeviceTest(uint interval) { lock (C) if (!C.NoDevice(0, TXLiteAVError.ERR_MIC_START_FAIL)) C.micTest = Math.Max(interval, 50); }
        public void stopMicDeviceTest() { lock (C) C.micTest = 0; }
        /// <summary>
        /// The file path is only logged and no sound is played; the test just reports random
        /// levels, whereas the real SDK plays the file through the speaker.
        /// </summary>
        public void startSpeakerDeviceTest(sbyte* filePath) { C.Log("startSpeakerDeviceTest " + Native.Str(filePath)); lock (C) C.speakerTest = !C.NoDevice(1, TXLiteAVError.ERR_SPEAKER_START_FAIL); }
        public void stopSpeakerDeviceTest() { lock (C) C.speakerTest = false; }
    }

    // The machine's devices (mic, speaker, camera), read from devices.txt beside this assembly (before any shadow copy).
    internal static class TXDevices
    {
        internal static readonly List<string[]>[] all = Load();
        internal static readonly string[] current = new string[3];
        internal static readonly uint[] volume = { 80, 80, 0 };

        private static List<string[]>[] Load()
        {
            var lists = new[] { new List<string[]>(), new List<string[]>(), new List<string[]>() };
            string file = Path.Combine(Path.GetDirectoryName(new Uri(typeof(TXDevices).Assembly.CodeBase).LocalPath), "devices.txt");
            foreach (string line in File.Exists(file) ? File.ReadAllLines(file) : new string[0])
            {
                string[] f = line.Split('|');
                int type = Array.IndexOf(new[] { "mic", "speaker", "camera" }, f[0].Trim());
                if (f.Length == 3 && type >= 0) lists[type].Add(new[] { f[1].Trim(), f[2].Trim() });
            }
            return lists;
        }

        internal static string[] Current(int type) => all[type].Find(d => d[0] == current[type]) ?? (all[type].Count > 0 ? all[type][0] : new[] { "", "" });

        internal static int SetCurrent(int type, string id) { lock (all) { if (all[type].Find(d => d[0] == id) == null) return -1; current[type] = id; return 0; } }
    }

    internal sealed unsafe class TRTCCloudImpl
    {
        internal static ITRTCCloud* shared;
        internal readonly ITRTCCloud* self;
        internal readonly ITXDeviceManager* dm;
        internal readonly List<IntPtr> cbs = new List<IntPtr>();
        internal IntPtr logCb;
        internal int logLevel = 2;
        internal bool console, audio, preview, muteAudio, muteVideo, speakerTest;
        internal uint micTest;
        private IntPtr localView;
        private readonly Dictionary<string, IntPtr> remoteViews = new Dictionary<string, IntPtr>();
        private readonly Queue<Action> posted = new Queue<Action>();
        private readonly Dictionary<string, string> remotes = new Dictionary<string, string>();
        private readonly Random random = new Random();
        private readonly Thread loop;
        private bool alive = true;
        private string room, me;
        private long ticks;

        [DllImport("liteav.dll")]
        private static extern int getNetEnv();

        internal TRTCCloudImpl()
        {
            self = Native.New<ITRTCCloud>(this);
            dm = Native.New<ITXDeviceManager>(this);
            loop = new Thread(Loop) { IsBackground = true, Name = "liteav stand-in" };
            loop.Start();
        }

        internal void Destroy()
        {
            lock (this) { Leave(); alive = false; }
            if (Thread.CurrentThread != loop) loop.Join(2000);
            Native.Free(dm);
            Native.Free(self);
        }

        // Every 50 ms: the device tests, the room, the statistics; then the callbacks, outside the lock.
        private void Loop()
        {
            while (true)
            {
                Thread.Sleep(50);
                Action[] run;
                lock (this)
                {
                    if (!alive) return;
                    ticks++;
                    if (micTest > 0 && ticks % (micTest / 50) == 0) { uint v = Level(0); Post(c => ((Fu)V(c)->onTestMicVolume)(v)); }
                    if (speakerTest && ticks % 4 == 0) { uint v = Level(1); Post(c => ((Fu)V(c)->onTestSpeakerVolume)(v)); }
                    if (room != null && ticks % 4 == 0) Try(PollRoom);
                    if (room != null && ticks % 20 == 0) Report();
                    run = posted.ToArray();
                    posted.Clear();
                }
                foreach (Action a in run) Try(a);
            }
        }

        private static void Try(Action a) { try { a(); } catch (Exception e) { Console.Error.WriteLine("liteav stand-in: " + e); } }
        private static ITRTCCloudCallback* V(IntPtr c) => (ITRTCCloudCallback*)c;
        /// <summary>
        /// Test and voice volumes are random rather than measured as in the real SDK: 30 to 89
        /// percent of the volume set through setCurrentDeviceVolume, so Next giving 50 at volume 80
        /// yields 50 * 80 / 100 = 40.
        /// </summary>
        private uint Level(int type) { lock (random) return (uint)(random.Next(30, 90) * TXDevices.volume[type] / 100); }
        private void Post(Action<IntPtr> raise) => posted.Enqueue(() => { IntPtr[] a; lock (this) a = cbs.ToArray(); foreach (IntPtr c in a) raise(c); });
        internal bool NoDevice(int type, TXLiteAVError error) { if (TXDevices.all[type].Count > 0) return false; PostError(error, "no " + new[] { "microphone", "speaker", "camera" }[type]); return true; }
        private void PostError(TXLiteAVError code, string msg) => Post(c => { fixed (byte* m = Native.Z(msg)) ((Fe)V(c)->onError)((int)code, (sbyte*)m, null); });

        internal void Log(string text)
        {
            lock (this)
            {
                if (console) Console.WriteLine("[liteav] " + text);
                if (logLevel <= 2) posted.Enqueue(() => { IntPtr cb; lock (this) cb = logCb; if (cb != IntPtr.Zero) fixed (byte* t = Native.Z(text), m = Native.Z("TRTC")) ((Flog)((ITRTCLogCallback*)cb)->onLog)((sbyte*)t, 2, (sbyte*)m); });
            }
        }

        internal void EnterRoom(uint sdkAppId, uint roomId, string strRoomId, string userId, string userSig, TRTCAppScene scene)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Any non-empty userSig is accepted here, whereas the real SDK has the signature
            // checked on entering and reports an error for a bad one.
            string bad = sdkAppId == 0 ? "sdkAppId" : roomId == 0 && string.IsNullOrEmpty(strRoomId) ? "roomId" : string.IsNullOrEmpty(userId) ? "userId" : string.IsNullOrEmpty(userSig) ? "userSig" : null;
            Log($"enterRoom {sdkAppId} {roomId}{strRoomId} {userId} scene={scene}");
            lock (this)
            {
                if (bad != null)
                {
                    PostError(TXLiteAVError.ERR_ENTER_ROOM_PARAM_NULL, "enterRoom: invalid " + bad);
                    Post(c => ((Fi)V(c)->onEnterRoom)((int)TXLiteAVError.ERR_ENTER_ROOM_PARAM_NULL));
                    return;
                }
                Leave();
                int env;
                try { env = getNetEnv(); } catch (TypeLoadException) { env = 0; }
                room = Path.Combine(Path.GetTempPath(), "liteav-rooms", Uri.EscapeDataString($"{env}-{sdkAppId}-{(string.IsNullOrEmpty(strRoomId) ? roomId.ToString() : strRoomId)}"));
                me = Path.Combine(room, Uri.EscapeDataString(userId));
                Try(Publish);
                Post(c => ((Fi)V(c)->onEnterRoom)((int)Math.Max(1, watch.ElapsedMilliseconds)));
            }
        }

        internal void ExitRoom()
        {
            Log("exitRoom");
            lock (this) { Leave(); Post(c => ((Fi)V(c)->onExitRoom)(0)); }
        }

        private void Leave()
        {
            if (room == null) return;
            try { File.Delete(me); Directory.Delete(room); } catch (IOException) { }
            room = me = null;
            remotes.Clear();
        }

        // Local audio and video: starting them fails without a device, and what is sent shows in the room.
        internal void LocalAudio(bool on)
        {
            Log(on ? "startLocalAudio" : "stopLocalAudio");
            lock (this)
            {
                if (on && NoDevice(0, TXLiteAVError.ERR_MIC_START_FAIL)) return;
                if (on && !audio) Post(c => ((Fv)V(c)->onMicDidReady)());
                audio = on;
                Try(Publish);
            }
        }

        internal void Preview(bool on, IntPtr view)
        {
            Log(on ? "startLocalPreview" : "stopLocalPreview");
            lock (this)
            {
                if (on && NoDevice(2, TXLiteAVError.ERR_CAMERA_START_FAIL)) return;
                Views.Hide(localView);
                localView = on ? view : IntPtr.Zero;
                if (on) Views.Show(view, () => "本地画面 " + TXDevices.Current(2)[1], Color.SteelBlue);
                // The first-frame size is fixed at 640 x 360, whatever the encoder parameters,
                // whereas the real SDK reports the frame's actual size.
                if (on && !preview) Post(c => { byte local = 0; ((Fv)V(c)->onCameraDidReady)(); ((Fsiii)V(c)->onFirstVideoFrame)((sbyte*)&local, 0, 640, 360); });
                preview = on;
                Try(Publish);
            }
        }

        internal void Mute(bool video, bool mute)
        {
            Log((video ? "muteLocalVideo " : "muteLocalAudio ") + mute);
            lock (this)
            {
                if (video) muteVideo = mute; else muteAudio = mute;
                Try(Publish);
            }
        }

        internal void RemoteView(string userId, IntPtr view)
        {
            Log("startRemoteView " + userId);
            lock (this) { StopRemoteView(userId); remoteViews[userId] = view; Views.Show(view, () => "远端画面 " + userId, Color.SeaGreen); }
            lock (this) if (remotes.TryGetValue(userId, out string f) && f[0] == '1') Post(c => { fixed (byte* u = Native.Z(userId)) ((Fsiii)V(c)->onFirstVideoFrame)((sbyte*)u, 0, 640, 360); });
        }

        internal void StopRemoteView(string userId)
        {
            Log(userId == null ? "stopAllRemoteView" : "stopRemoteView " + userId);
            lock (this)
                foreach (string id in new List<string>(remoteViews.Keys))
                    if (userId == null || id == userId) { Views.Hide(remoteViews[id]); remoteViews.Remove(id); }
        }

        internal int SetVolume(int type, uint volume)
        {
            lock (this)
            {
                TXDevices.volume[type] = volume;
                if (type == 0) Post(c => ((Fub)V(c)->onAudioDeviceCaptureVolumeChanged)(volume, 0));
                if (type == 1) Post(c => ((Fub)V(c)->onAudioDevicePlayoutVolumeChanged)(volume, 0));
            }
            return 0;
        }

        // This participant's presence file holds two flags: video sent, audio sent.
        private void Publish()
        {
            if (room == null) return;
            Directory.CreateDirectory(room);
            string flags = (preview && !muteVideo ? "1" : "0") + (audio && !muteAudio ? "1" : "0");
            if (!File.Exists(me) || File.ReadAllText(me) != flags) File.WriteAllText(me, flags);
            else File.SetLastWriteTimeUtc(me, DateTime.UtcNow);
        }

        // The others in the room: new ones enter, changed flags are announced, missing or stale ones (3 s) leave.
        private void PollRoom()
        {
            Publish();
            var seen = new Dictionary<string, string>();
            foreach (string file in Directory.GetFiles(room))
            {
                if (file == me) continue;
                if (File.GetLastWriteTimeUtc(file) < DateTime.UtcNow.AddSeconds(-3)) { File.Delete(file); continue; }
                string id = Uri.UnescapeDataString(Path.GetFileName(file)), flags;
                try { flags = File.ReadAllText(file); } catch (IOException) { continue; }
                seen[id] = flags.Length == 2 ? flags : remotes.TryGetValue(id, out string old) ? old : "00";
            }
            foreach (string id in remotes.Keys) if (!seen.ContainsKey(id)) Post(c => { fixed (byte* u = Native.Z(id)) ((Fsi)V(c)->onRemoteUserLeaveRoom)((sbyte*)u, 0); });
            foreach (var user in seen)
            {
                string id = user.Key, now = user.Value;
                remotes.TryGetValue(id, out string old);
                if (old == null) Post(c => { fixed (byte* u = Native.Z(id)) ((Fs)V(c)->onRemoteUserEnterRoom)((sbyte*)u); });
                if (now[0] != (old ?? "00")[0]) Post(c => { fixed (byte* u = Native.Z(id)) ((Fsb)V(c)->onUserVideoAvailable)((sbyte*)u, (byte)(now[0] - '0')); });
                if (now[1] != (old ?? "00")[1]) Post(c => { fixed (byte* u = Native.Z(id)) ((Fsb)V(c)->onUserAudioAvailable)((sbyte*)u, (byte)(now[1] - '0')); });
            }
            remotes.Clear();
            foreach (var user in seen) remotes[user.Key] = user.Value;
        }

        // Once a second: statistics and voice volumes; what is muted or not started is sent at 0.
        private void Report()
        {
            bool video = preview && !muteVideo, sound = audio && !muteAudio;
            var ids = new List<string>(remotes.Keys).ToArray();
            var flags = new List<string>(remotes.Values).ToArray();
            uint[] levels = Array.ConvertAll(flags, f => f[1] == '1' ? Level(1) : 0);
            uint level = sound ? Level(0) : 0;
            posted.Enqueue(() =>
            {
                int n = ids.Length;
                IntPtr[] names = Native.Strings(ids);
                byte empty = 0;
                TRTCLocalStatistics local = new TRTCLocalStatistics { width = 640, height = 360, frameRate = video ? 15u : 0, videoBitrate = video ? 550u : 0, audioSampleRate = 48000, audioBitrate = sound ? 48u : 0 };
                TRTCRemoteStatistics* remote = stackalloc TRTCRemoteStatistics[n + 1];
                TRTCVolumeInfo* volumes = stackalloc TRTCVolumeInfo[n + 1];
                volumes[0] = new TRTCVolumeInfo { userId = (sbyte*)&empty, volume = level };
                uint total = level;
                for (int i = 0; i < n; i++)
                {
                    bool v = flags[i][0] == '1', a = flags[i][1] == '1';
                    remote[i] = new TRTCRemoteStatistics { userId = (sbyte*)names[i], width = v ? 640u : 0, height = v ? 360u : 0, frameRate = v ? 15u : 0, videoBitrate = v ? 550u : 0, audioSampleRate = 48000, audioBitrate = a ? 48u : 0 };
                    volumes[i + 1] = new TRTCVolumeInfo { userId = (sbyte*)names[i], volume = levels[i] };
                    total = Math.Max(total, levels[i]);
                }
                // These statistics are fixed numbers rather than measured as in the real SDK: 20
                // ms round trip, 5 and 20 percent CPU, and 640 x 360 at 15 fps and 550 kbps only
                // while video is sent.
                TRTCStatistics s = new TRTCStatistics { rtt = 20, appCpu = 5, systemCpu = 20, localStatisticsArray = &local, localStatisticsArraySize = 1, remoteStatisticsArray = remote, remoteStatisticsArraySize = (uint)n };
                IntPtr[] all;
                lock (this) all = cbs.ToArray();
                foreach (IntPtr c in all) { ((Fstat)V(c)->onStatistics)(&s); ((Fvol)V(c)->onUserVoiceVolume)(volumes, (uint)n + 1, total); }
                foreach (IntPtr p in names) Marshal.FreeHGlobal(p);
            });
        }
    }

    // What the SDK draws into the windows it is given (there is no real video here): a coloured frame naming its source.
    internal static class Views
    {
        private static readonly Dictionary<IntPtr, PaintEventHandler> painters = new Dictionary<IntPtr, PaintEventHandler>();

        internal static void Show(IntPtr view, Func<string> text, Color color)
        {
            Control c = view == IntPtr.Zero ? null : Control.FromHandle(view);
            if (c == null) return;
            Hide(view);
            PaintEventHandler p = (s, e) => { e.Graphics.Clear(color); TextRenderer.DrawText(e.Graphics, text(), c.Font, c.ClientRectangle, Color.White, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak); };
            lock (painters) painters[view] = p;
            c.Paint += p;
            c.Invalidate();
        }

        internal static void Refresh()
        {
            lock (painters) foreach (IntPtr view in painters.Keys) Control.FromHandle(view)?.Invalidate();
        }

        internal static void Hide(IntPtr view)
        {
            PaintEventHandler p;
            lock (painters) if (!painters.TryGetValue(view, out p) || !painters.Remove(view)) return;
            Control c = Control.FromHandle(view);
            if (c == null) return;
            c.Paint -= p;
            c.Invalidate();
        }
    }
}
