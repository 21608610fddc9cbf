// Stand-in for the native TRTC SDK (liteav.dll), which can't be had here: the types the wrapper
// (003_ManageLiteAV) reads, passes or holds by pointer, and the SDK's exported functions.
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

[assembly: InternalsVisibleTo("ManageLiteAV")]

// The SDK's global types stay internal, so the program's ManageLiteAV.TXLiteAVError etc. are not shadowed.
internal enum TXLiteAVError { ERR_NULL = 0, ERR_CAMERA_START_FAIL = -1301, ERR_MIC_START_FAIL = -1302, ERR_SPEAKER_START_FAIL = -1304, ERR_ENTER_ROOM_PARAM_NULL = -3300 }
internal enum TXLiteAVWarning { WARNING_NULL = 0 }
internal struct ITXNetworkProxy { }
internal struct ITXLiteAVLocalRecord { }
internal struct ITXVodPlayer { }

namespace liteav
{
    public enum TXMediaDeviceType { TXMediaDeviceTypeUnknown = -1, TXMediaDeviceTypeMic = 0, TXMediaDeviceTypeSpeaker = 1, TXMediaDeviceTypeCamera = 2 }
    public enum TRTCVideoStreamType { TRTCVideoStreamTypeBig = 0 }
    public enum TXMediaDeviceState { } public enum TRTCVideoPixelFormat { } public enum TRTCAVStatusType { } public enum TRTCAVStatusChangeReason { }
    public enum TRTCLogLevel { } public enum V2TXLivePixelFormat { } public enum V2TXLivePushStatus { } public enum V2TXLiveMode { } public enum V2TXLiveLogLevel { }
    public enum TRTCAppScene { } public enum TRTCRoleType { } public enum TRTCVideoFillMode { } public enum TRTCVideoRotation { } public enum TRTCBeautyStyle { }
    public enum TRTCVideoResolution { } public enum TRTCVideoResolutionMode { } public enum TRTCVideoQosPreference { } public enum TRTCQosControlMode { }

    public struct ITXAudioEffectManager { } public struct V2TXLivePusher { } public struct V2TXLivePlayer { } public struct V2TXLivePremier { }
    public struct V2TXLivePusherStatistics { } public struct V2TXLivePlayerStatistics { } public struct TRTCQualityInfo { } public struct TRTCVideoFrame { }
    public struct V2TXLiveAudioFrame { }

    public unsafe struct TRTCParams { public uint sdkAppId, roomId; public sbyte* userId, userSig, strRoomId, privateMapKey, businessInfo; public TRTCRoleType role; }
    public struct TRTCVideoEncParam { public TRTCVideoResolution videoResolution; public TRTCVideoResolutionMode resMode; public uint videoFps, videoBitrate, minVideoBitrate; public bool enableAdjustRes; }
    public struct TRTCNetworkQosParam { public TRTCVideoQosPreference preference; public TRTCQosControlMode controlMode; }
    public unsafe struct TRTCAudioFrame { public int audioFormat; public sbyte* buffer; public uint length, sampleRate, channel; public ulong timestamp; }
    public unsafe struct TRTCVolumeInfo { public sbyte* userId; public uint volume; }
    public unsafe struct TRTCStatistics { public uint upLoss, downLoss, appCpu, systemCpu, rtt, receivedBytes, sentBytes; public TRTCLocalStatistics* localStatisticsArray; public uint localStatisticsArraySize; public TRTCRemoteStatistics* remoteStatisticsArray; public uint remoteStatisticsArraySize; }
    public struct TRTCLocalStatistics { public uint width, height, frameRate, videoBitrate, audioSampleRate, audioBitrate; public TRTCVideoStreamType streamType; }
    public unsafe struct TRTCRemoteStatistics { public sbyte* userId; public uint finalLoss, width, height, frameRate, videoBitrate, audioSampleRate, audioBitrate; public TRTCVideoStreamType streamType; }
    public unsafe struct TRTCSpeedTestResult { public int success; public sbyte* ip, errMsg; public int quality; public float upLostRate, downLostRate; public int rtt, availableUpBandwidth, availableDownBandwidth; }
    public struct TRTCStreamEncoderParam { public int videoEncodedWidth, videoEncodedHeight, videoEncodedFPS, videoEncodedGOP, videoEncodedKbps, audioEncodedSampleRate, audioEncodedChannelNum, audioEncodedKbps, audioEncodedCodecType; }
    public unsafe struct TRTCPublishTarget { public int mode; public TRTCPublishCdnUrl* cdnUrlList; public int cdnUrlListSize; public TRTCUser* mixStreamIdentity; }
    public unsafe struct TRTCPublishCdnUrl { public sbyte* rtmpUrl; public bool isInternalLine; }
    public unsafe struct TRTCUser { public sbyte* userId; public uint intRoomId; public sbyte* strRoomId; }
    public unsafe struct V2TXLiveVideoFrame { public V2TXLivePixelFormat pixelFormat; public int bufferType; public sbyte* data; public int length, width, height, rotation; }
    public unsafe struct TRTCScreenCaptureSourceInfo { public int type; public void* sourceId; public sbyte* sourceName; public bool isMinimizeWindow, isMainScreen; }

    // Nothing here lists screens or windows, so a capture source list is always empty.
    public struct ITRTCScreenCaptureSourceList { public uint getCount() => 0; public TRTCScreenCaptureSourceInfo getSourceInfo(uint index) => default; public void release() { } }
    public struct IV2TXLiveScreenCaptureSourceList { public uint getCount() => 0; public TRTCScreenCaptureSourceInfo getSourceInfo(uint index) => default; public void release() { } }

    // A device list or one device: UTF-8 strings name, id, name, id, ... owned until release().
    public unsafe struct ITXDeviceCollection
    {
        private IntPtr h;
        private IntPtr[] S => (IntPtr[])GCHandle.FromIntPtr(h).Target;
        public uint getCount() => (uint)S.Length / 2;
        public sbyte* getDeviceName(uint index) => (sbyte*)S[2 * index];
        public sbyte* getDevicePID(uint index) => (sbyte*)S[2 * index + 1];
        public void release() { fixed (ITXDeviceCollection* p = &this) Native.Free(p); }
    }

    public unsafe struct ITXDeviceInfo
    {
        private IntPtr h;
        private IntPtr[] S => (IntPtr[])GCHandle.FromIntPtr(h).Target;
        public sbyte* getDeviceName() => (sbyte*)S[0];
        public sbyte* getDevicePID() => (sbyte*)S[1];
        public void release() { fixed (ITXDeviceInfo* p = &this) Native.Free(p); }
    }

    // A native object is a block holding a handle to its managed state.
    internal static unsafe class Native
    {
        internal static T* New<T>(object state) where T : unmanaged
        {
            T* p = (T*)Marshal.AllocHGlobal(IntPtr.Size);
            *(IntPtr*)p = GCHandle.ToIntPtr(GCHandle.Alloc(state));
            return p;
        }

        internal static void Free(void* p)
        {
            if (p == null) return;
            GCHandle h = GCHandle.FromIntPtr(*(IntPtr*)p);
            if (h.Target is IntPtr[] strings) foreach (IntPtr s in strings) Marshal.FreeHGlobal(s);
            h.Free();
            Marshal.FreeHGlobal((IntPtr)p);
        }

        internal static IntPtr[] Strings(params string[] values) => Array.ConvertAll(values, v => { byte[] b = Z(v); IntPtr p = Marshal.AllocHGlobal(b.Length); Marshal.Copy(b, 0, p, b.Length); return p; });
        internal static byte[] Z(string s) => Encoding.UTF8.GetBytes((s ?? "") + "\0");
        internal static string Str(sbyte* p) { if (p == null) return null; int n = 0; while (p[n] != 0) n++; return Encoding.UTF8.GetString((byte*)p, n); }
    }

    // The SDK's exported functions.
    public static unsafe class LiteAVNative
    {
        /// <summary>
        /// The version is a fixed string made once in this stub, not the SDK's own version number.
        /// </summary>
        private static readonly IntPtr version = Native.Strings("0.0.0-stand-in")[0];
        private static V2TXLivePremier* premier;
        public static sbyte* getLiteAvSDKVersion() => (sbyte*)version;
        /// <summary>
        /// Any non-null env_config gives 0 and its text is ignored; only null gives -1, whereas the
        /// SDK switches to the environment the string names.
        /// </summary>
        public static int setGlobalEnv(sbyte* env_config) => env_config == null ? -1 : 0;
        /// <summary>
        /// No network time sync is started here; the call reports success at once.
        /// </summary>
        public static int updateNetworkTime() => 0;
        /// <summary>
        /// This is the local UTC clock in milliseconds since 1970 (621355968000000000 ticks is the
        /// Unix epoch and 10000 ticks make a millisecond), not the network-synced time the SDK
        /// gives.
        /// </summary>
        public static long getNetworkTimestamp() => (DateTime.UtcNow.Ticks - 621355968000000000L) / 10000;
        public static ITRTCCloud* getTRTCShareInstance() { lock (typeof(TRTCCloudImpl)) return TRTCCloudImpl.shared != null ? TRTCCloudImpl.shared : (TRTCCloudImpl.shared = new TRTCCloudImpl().self); }
        public static void destroyTRTCShareInstance() { lock (typeof(TRTCCloudImpl)) { if (TRTCCloudImpl.shared != null) TRTCCloudImpl.shared->C.Destroy(); TRTCCloudImpl.shared = null; } }
        internal static ITXNetworkProxy* createTXNetworkProxy() => Native.New<ITXNetworkProxy>(null);
        internal static void destroyTXNetworkProxy(ITXNetworkProxy* proxy) => Native.Free(proxy);
        /// <summary>
        /// The file name is only kept as the object's state; repeat is ignored and nothing plays
        /// behind the pointer.
        /// </summary>
        internal static ITXVodPlayer* createTXVodPlayer(sbyte* mediaFile, bool repeat) => Native.New<ITXVodPlayer>(Native.Str(mediaFile));
        internal static void destroyTXVodPlayer(ITXVodPlayer* player) => Native.Free(player);
        public static V2TXLivePlayer* createV2TXLivePlayer() => Native.New<V2TXLivePlayer>(null);
        public static void releaseV2TXLivePlayer(V2TXLivePlayer* player) => Native.Free(player);
        public static V2TXLivePusher* createV2TXLivePusher(V2TXLiveMode mode) => Native.New<V2TXLivePusher>(mode);
        public static void releaseV2TXLivePusher(V2TXLivePusher* pusher) => Native.Free(pusher);
        public static V2TXLivePremier* getV2TXLivePremierShareInstance() => premier != null ? premier : (premier = Native.New<V2TXLivePremier>(null));
        public static void destroyV2TXLivePremierShareInstance() { if (premier != null) Native.Free(premier); premier = null; }
    }
}
