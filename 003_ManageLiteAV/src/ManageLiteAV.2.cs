using System;
using System.Runtime.InteropServices;
using System.Runtime;
using liteav;

namespace ManageLiteAV
{
	unsafe public class TXLiteAVBase: IDisposable
	{
		private delegate void UpdateNetworkTimeDelegate(int errCode, sbyte* errMsg);
		private NetworkTimeCallback m_callback = null;
		private UpdateNetworkTimeDelegate m_updateNetworkTimeDelegate;

		private static TXLiteAVBase sInstance = null;
		private static Object slocker=new Object ();
		/// <summary>
		/// Double-checked locking: the first check skips the lock once the instance exists, and the
		/// second check inside the lock stops two threads from both creating one.
		/// </summary>
		public static TXLiteAVBase getInstance()
		{
		    if (sInstance == null)
		    {
				lock (slocker)
				{
	          		if (sInstance == null)
		            	sInstance = new TXLiteAVBase();
				}
		    }
		    return sInstance;
		}

		public static string getLiteAvSDKVersion()
		{
		    // The version string is copied from native ANSI memory into a managed string, and the
		    // native buffer is not freed here.
		    return Marshal.PtrToStringAnsi (((IntPtr)LiteAVNative.getLiteAvSDKVersion()));
		}

		//env_config：环境配置，Live=公有云
		//返回 0 成功 -1 失败
	   	public static int setGlobalEnv(string env_config)
		{
			// A null string is passed to native code as a null pointer rather than being
			// marshalled.
			sbyte* ansiEnvConfig = env_config != null
                            ? (sbyte*)Marshal.StringToHGlobalAnsi(env_config)
                            : null;
			int ret=LiteAVNative.setGlobalEnv(ansiEnvConfig);            
            // The ANSI copy is freed right after the native call returns, so native code must not
            // keep the pointer. FreeHGlobal on a null pointer does nothing, so the null case needs
            // no extra check.
            Marshal.FreeHGlobal((IntPtr)ansiEnvConfig);
			return ret;
		}

		// 更新网络时间戳
		public static int updateNetworkTime()
		{
		    return LiteAVNative.updateNetworkTime();
		}

		// 获取网络时间戳
		// 返回 网络时间
		public static long getNetworkTimestamp()
		{
		    return LiteAVNative.getNetworkTimestamp();
		}

		TXLiteAVBase()
		{

		}

		void release()
		{
		}
		/// <summary>
		/// The native error message is copied to a managed string before the callback. If no
		/// callback is set, the message is not read.
		/// </summary>
		private void onUpdateNetworkTime(int errCode, sbyte* errMsg)
		{
		    if (null != m_callback)
		    {
		        string szErrMsg = Marshal.PtrToStringAnsi ((IntPtr)errMsg);
		        m_callback.onUpdateNetworkTime(errCode, szErrMsg);
		    }
		}

		protected virtual void Dispose(bool disposing)
		{
		}

		public void Dispose()
		{
		    Dispose(true);
		    // A finalizer has nothing further to do once Dispose has run.
		    GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	public interface NetworkTimeCallback
    {
        void onUpdateNetworkTime(int errCode, string errMsg);
    }
}


namespace ManageLiteAV
{
	unsafe public class RecordConfig
	{
	    public string filePath;

	    public int maxSingleFileSize;

	    public int fps;

	    public int recordWidth;

	    public int recordHeight;

	    /// <summary>
	    /// All fields start at zero or null. Callers set the values they need before use.
	    /// </summary>
	    public RecordConfig()
	    {

	        filePath = null;
	        maxSingleFileSize = 0;
	        fps = 0;
	        recordWidth = 0;
	        recordHeight = 0;
	    }
	}
}

namespace ManageLiteAV
{
	public interface ITXLiteAVLocalRecordCallback
	{
	    void OnRecordStarted(int width, int height, int fps);

	    void OnRecordError(TXLiteAVLocalRecordError err, string msg);

	    void OnRecordComplete(string path);
	}
}

namespace ManageLiteAV
{
	unsafe public partial class ITXLiteAVLocalRecord : IDisposable
	{
	    private delegate void OnRecordStartedDelegate(int videoWidth,int videoHeight,int fps);
	    private delegate void OnRecordErrorDelegate(TXLiteAVLocalRecordError err, sbyte* msg);
	    private delegate void OnRecordCompleteDelegate(sbyte* path);
	    private global::ITXLiteAVLocalRecord *m_LiteAVLocalRecord;
	    private Object m_cb_locker = new Object();
	    private ITXLiteAVLocalRecordCallbackImpl *m_LiteAVLocalRecordCallbackImpl=null;
	    ITXLiteAVLocalRecordCallback m_LiteAVLocalRecordCallback=null;
	    OnRecordStartedDelegate m_recordStartedDelegate;
	    OnRecordErrorDelegate m_recordErrorDelegate;
	    OnRecordCompleteDelegate m_recordCompleteDelegate;
	     
	    void release()
	    {
	        releaseNative();
	    }

	    void releaseNative()
	    {
	        m_LiteAVLocalRecordCallbackImpl = null;
	        m_LiteAVLocalRecord = null;
	    }

	    private static ITXLiteAVLocalRecord sInstance = null;
		private static Object slocker=new Object();
	    /// <summary>
	    /// This uses the same double-checked locking as TXLiteAVBase. The first caller creates the
	    /// shared recorder.
	    /// </summary>
	    public static ITXLiteAVLocalRecord GetLiteAVLocalRecordInstance()
	    {
	        if (sInstance == null)
	        {
	            lock (slocker)
	            {
	                if (sInstance == null)
	                    sInstance = new ITXLiteAVLocalRecord();
	            }
	        }

	        return sInstance;
	    }

	    /// <summary>
	    /// Dispose and clearing the field happen under the same lock used for creation, so a
	    /// concurrent GetLiteAVLocalRecordInstance sees either the live instance or null. Calling
	    /// this twice is harmless because the second call returns early.
	    /// </summary>
	    public static void destroyLiteAVLocalRecordInstance()
	    {
	        lock (slocker)
	        {
	            if (sInstance == null) return;
				sInstance.Dispose();
		        // After this, the next GetLiteAVLocalRecordInstance builds a new recorder.
		        sInstance = null;
	        }
	    }

	    void OnRecordStarted(int videoWidth, int videoHeight, int fps)
	    {
	        // Copying the field to a local keeps the null check and the call on the same object.
	        ITXLiteAVLocalRecordCallback cb = m_LiteAVLocalRecordCallback;
	        if (cb != null)
	        	cb.OnRecordStarted(videoWidth, videoHeight, fps);
	    }

	    void OnRecordError(TXLiteAVLocalRecordError err, sbyte* msg)
	    {
	        if (null != m_LiteAVLocalRecordCallback)
	        {
	            // The native message is turned into a managed string before the callback, so the
	            // callback never sees the native pointer.
	            string szMsg = Marshal.PtrToStringAnsi ((IntPtr)msg);
	            m_LiteAVLocalRecordCallback.OnRecordError (err, szMsg);
	        }
	    }
	    void OnRecordComplete(sbyte* path)
	    {
	        if (null != m_LiteAVLocalRecordCallback)
	        {
	            string szMsg = Marshal.PtrToStringAnsi ((IntPtr)path);
	            m_LiteAVLocalRecordCallback.OnRecordComplete (szMsg);
	        }
	    }

	    /// <summary>
	    /// This attribute lets the method observe corrupted-state exceptions raised while releasing
	    /// native resources, which .NET Framework 4.0 would otherwise not deliver to managed
	    /// handlers.
	    /// </summary>
	    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
	    protected virtual void Dispose(bool disposing)
	    {
	        // Native resources are released whether or not disposing is true.
	        releaseNative();
	    }

	    public void Dispose()
	    {
	        Dispose(true);
	        GC.SuppressFinalize(this);
	    }
	}
}

namespace ManageLiteAV
{
	unsafe public partial class ITXVodPlayer: IDisposable
	{
		//private:
		private global::ITXVodPlayer* m_player;
		private Object m_cb_locker_event = new Object ();
		private Object m_cb_locker_data = new Object ();
		private ITXVodPlayerDataCallbackImpl* m_vodPlayerDataCallbackImpl=null;
		private ITXVodPlayerEventCallbackImpl *m_vodPlayerEventCallbackImpl=null;
		private ITXVodPlayerEventCallback m_vodPlayerEventCallback=null;
		private ITXVodPlayerDataCallback m_vodPlayerDataCallback=null;
		private VodVideoFrameDelegate m_vodVideoFrameDelegate;
		private VodAudioFrameDelegate m_vodAudioFrameDelegate;
		private VodPlayerStartedDelegate m_vodPlayerStartedDelegate;
		private VodPlayerProgressDelegate m_vodPlayerProgressDelegate;
		private VodPlayerPausedDelegate m_vodPlayerPausedDelegate;
		private VodPlayerResumedDelegate m_vodPlayerResumedDelegate;
		private VodPlayerStopedDelegate m_vodPlayerStopedDelegate;
		private VodPlayerErrorDelegate m_vodPlayerErrorDelegate;

		private delegate int VodVideoFrameDelegate(liteav.TRTCVideoFrame *frame);
		private delegate int VodAudioFrameDelegate(liteav.TRTCAudioFrame *frame);
		private delegate void VodPlayerStartedDelegate(ulong msLength);
		private delegate void VodPlayerProgressDelegate(ulong msPos);
		private delegate void VodPlayerPausedDelegate();
		private delegate void VodPlayerResumedDelegate();
		private delegate void VodPlayerStopedDelegate(int reason);
		private delegate void VodPlayerErrorDelegate(int error);

		private ITXVodPlayer(string mediaFile, bool repeat)
		{
		    sbyte* file = CUtil.StrFunc.str2ptr(mediaFile);
		    m_player = GlobalFunctions.createTXVodPlayer(file, repeat);
		    Commondefine.z_am_delete_array(file);
		}

		void releaseNative()
		{
		    GlobalFunctions.destroyTXVodPlayer(m_player);
		    m_player = null;
		}
		//public:
		public static ITXVodPlayer createTXVodPlayer(string mediaFile,bool repeat)
		{
		    // Each call builds a separate player. The caller owns it and must pass it to
		    // destroyTXVodPlayer or Dispose.
		    return new ITXVodPlayer(mediaFile, repeat);
		}
		/// <summary>
		/// Disposing releases the native player, so the object must not be used afterwards.
		/// </summary>
		public static void destroyTXVodPlayer(ITXVodPlayer player)
		{
			player.Dispose();
		}

		int onVodAudioFrame(liteav.TRTCAudioFrame *frame)
		{
		    TRTCAudioFrame pFrame = null;
            ITXVodPlayerDataCallback cb ;
            // The callback is read under the data lock into a local. A concurrent change of
            // callback then cannot swap it between the null check and the call.
            lock (m_cb_locker_data)
            {
                // Audio frames are guarded by m_cb_locker_data, while player events use
                // m_cb_locker_event, so data and event callbacks never wait on each other.
                cb = m_vodPlayerDataCallback;
            }
		    if (cb!=null)
		    {
		        pFrame = new TRTCAudioFrame();
		        // The native audio frame is read by fixed byte offsets: format at 0, data pointer
		        // at 4, length at 8, sample rate at 12, channel count at 16 and a 64-bit timestamp
		        // at 24. These offsets must match the native struct layout exactly.
		        pFrame.audioFormat = (TRTCAudioFrameFormat)(*(int *)frame);
		        // The length is stored unsigned, but the int read at offset 8 is still used for
		        // the array size and the copy count.
		        pFrame.length = (uint)(*(int *)((IntPtr)frame+8));
		        // The managed buffer is sized from the same length field at offset 8 that
		        // Marshal.Copy uses next. For example, a length of 1920 gives a 1920-byte array,
		        // with all 1920 bytes copied.
		        pFrame.data = new byte[*(int *)((IntPtr)frame + 8)];
		        // The data pointer is read as a 4-byte int, so this layout assumes a 32-bit
		        // process where pointers are 4 bytes wide.
		        IntPtr data = new IntPtr(*(int *)((IntPtr)frame + 4));
		        Marshal.Copy (data, pFrame.data, 0, *(int *)((IntPtr)frame+8));
		        pFrame.channel = (uint)(*(int *)((IntPtr)frame + 16));
		        pFrame.sampleRate = (uint)(*(int *)((IntPtr)frame + 12));
		        pFrame.timestamp = (UInt64)(*(Int64*)((IntPtr)frame + 24));
		        // The audio frame is a fresh managed copy on every call. The callback's return
		        // value is passed straight back to the native caller.
		        return cb.onVodAudioFrame(ref pFrame);
		    }
		    // With no data callback set, the frame is not copied and 0 is returned.
		    return 0;
		}
		void onVodPlayerStarted(UInt64 msLength)
		{
		    ITXVodPlayerEventCallback cb;
            // Take a snapshot of the event callback under the event lock, then invoke it outside
            // the lock so a slow handler does not block other threads that set the callback.
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerStarted(msLength);
		}

		void onVodPlayerProgress(UInt64 msPos)
		{
            ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerProgress(msPos);
		}
		void onVodPlayerPaused()
		{
		    ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerPaused();
		}

		void onVodPlayerResumed()
		{
		    ITXVodPlayerEventCallback cb ;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerResumed();
		}

		void onVodPlayerStoped(int reason)
		{
		    ITXVodPlayerEventCallback cb;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerStoped(reason);
		}

		void onVodPlayerError(int error)
		{
		    ITXVodPlayerEventCallback cb;
            lock (m_cb_locker_event) {
                cb = m_vodPlayerEventCallback;
            }
		    if (cb != null)
		        cb.onVodPlayerError(error);
		}
		protected virtual void Dispose(bool disposing)
		{
		    // Native resources are released only on an explicit Dispose, not on the finalizer
		    // path.
		    if (disposing)
		    {
		        releaseNative();
		    }
		}

		public void Dispose()
		{
		    Dispose(true);
		    GC.SuppressFinalize(this);
		}
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITXVodPlayerDataCallback
	{
	    /// <summary>
	    /// 视频帧
	    /// </summary>
	    int onVodVideoFrame(ref TRTCVideoFrame frame);
	    int onVodAudioFrame(ref TRTCAudioFrame frame);
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITXVodPlayerEventCallback
	{
	    void onVodPlayerStarted(UInt64 msLength);
	    void onVodPlayerProgress(UInt64 msPos);
	    void onVodPlayerPaused();
	    void onVodPlayerResumed();
	    void onVodPlayerStoped(int reason);
	    void onVodPlayerError(int error);
	};
}

namespace ManageLiteAV
{
	unsafe public interface ITRTCCloudCallback
	{
	    void onError(TXLiteAVError errCode, string errMsg, IntPtr arg);
	    void onWarning(TXLiteAVWarning warningCode, string warningMsg, IntPtr arg);
	    void onEnterRoom(int result);
	    void onExitRoom(int reason);
	    void onSwitchRole(TXLiteAVError errCode, string errMsg);
	    void onSwitchRoom(TXLiteAVError errCode, string errMsg);
	    void onConnectOtherRoom(string userId, TXLiteAVError errCode, string errMsg);
	    void onDisconnectOtherRoom(TXLiteAVError errCode, string errMsg);
	    void onRemoteUserEnterRoom(string userId);
	    void onRemoteUserLeaveRoom(string userId, int reason);
	    void onUserVideoAvailable(string userId, bool available);
	    void onUserSubStreamAvailable(string userId, bool available);
	    void onUserAudioAvailable(string userId, bool available);
	    void onFirstVideoFrame(string userId, TRTCVideoStreamType streamType, int width, int height);
	    void onFirstAudioFrame(string userId);
	    void onSendFirstLocalVideoFrame(TRTCVideoStreamType streamType);
	    void onSendFirstLocalAudioFrame();
	    void onRemoteVideoStatusUpdated(string userId, TRTCVideoStreamType streamType, TRTCAVStatusType status, TRTCAVStatusChangeReason reason, IntPtr extrainfo);
	    /// <summary>
	    /// remoteQualityCount gives the number of entries in remoteQuality.
	    /// </summary>
	    void onNetworkQuality(TRTCQualityInfo localQuality, TRTCQualityInfo[] remoteQuality, uint remoteQualityCount);
	    void onStatistics(TRTCStatistics statis);
	    void onConnectionLost();
	    void onTryToReconnect();
	    void onConnectionRecovery();
	    void onSpeedTest(TRTCSpeedTestResult currentResult, uint finishedCount, uint totalCount);
	    void onSpeedTestResult(TRTCSpeedTestResult result);
	    void onCameraDidReady();
	    void onMicDidReady();
	    /// <summary>
	    /// userVolumesCount gives the number of entries in userVolumes.
	    /// </summary>
	    void onUserVoiceVolume(TRTCVolumeInfo[] userVolumes, uint userVolumesCount, uint totalVolume);
	    void onDeviceChange(string deviceId, TXMediaDeviceType type, TRTCDeviceState state);
	    void onAudioDeviceCaptureVolumeChanged(uint volume, bool muted);
		void onAudioDevicePlayoutVolumeChanged(uint volume, bool muted);
		void onTestMicVolume(uint volume);
		void onTestSpeakerVolume(uint volume);
		/// <summary>
		/// msgSize gives the byte length of msg.
		/// </summary>
		void onRecvCustomCmdMsg(string userId, int cmdID, uint seq, byte[] msg, uint msgSize);
	    void onMissCustomCmdMsg(string userId, int cmdId, int errCode, int missed);
	    void onRecvSEIMsg(string userId, byte[] message, uint msgSize);
	    void onStartPublishing(int errCode, string errMsg);
	    void onStopPublishing(int errCode, string errMsg);
	    void onStartPublishCDNStream(int errCode, string errMsg);
	    void onStopPublishCDNStream(int errCode, string errMsg);
	    void onSetMixTranscodingConfig(int errCode, string errMsg);
	    void onStartPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo);
	    void onUpdatePublishMediaStream(string taskId, int code, string message, IntPtr extraInfo);
	    void onStopPublishMediaStream(string taskId, int code, string message, IntPtr extraInfo);
	    void onCdnStreamStateChanged(string cdnUrl, int status, int code, string msg, IntPtr extraInfo);
	    void onScreenCaptureStarted();
	    void onScreenCapturePaused(int reason);
	    void onScreenCaptureResumed(int reason);
	    void onScreenCaptureStoped(int reason);
	    void onScreenCaptureCovered();
	    void onLocalRecordBegin(int errCode, string storagePath);
	    void onLocalRecording(int duration, string storagePath);
	    void onLocalRecordComplete(int errCode, string storagePath);
	    /// <summary>
	    /// The data buffer holds length bytes of a width by height image in the given pixel format.
	    /// </summary>
	    void onSnapshotComplete(string userId, TRTCVideoStreamType type, byte[] data, uint length, uint width, uint height, TRTCVideoPixelFormat format);

		#region 不推荐使用的接口
	    [Obsolete("Please use the latest method(onRemoteUserEnterRoom).")]
	    void onUserEnter(string userId);
	    [Obsolete("Please use the latest method(onRemoteUserLeaveRoom).")]
	    void onUserExit(string userId, int reason);
	    [Obsolete("use ITXAudioEffectManager.startPlayMusic instead")]
	    void onAudioEffectFinished(int effectId, int code);
	    [Obsolete("use ITXAudioEffectManager.ITXMusicPlayObserver instead")]
	    void onPlayBGMBegin(TXLiteAVError errCode);
	    [Obsolete("use ITXAudioEffectManager.ITXMusicPlayObserver instead")]
	    void onPlayBGMProgress(uint progressMS, uint durationMS);
	    [Obsolete("use ITXAudioEffectManager.ITXMusicPlayObserver instead")]
	    void onPlayBGMComplete(TXLiteAVError errCode);
		#endregion
	}
}

namespace ManageLiteAV
{
	unsafe public class TRTCScreenCaptureSourceInfo
	{
		public TRTCScreenCaptureSourceType type;
		public IntPtr sourceId;
		public string sourceName;
		public TRTCImageBuffer thumbBGRA;
		public TRTCImageBuffer iconBGRA;
		public bool isMinmizeWindow;
		public bool isMainScreen;
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITRTCScreenCaptureSourceList
	{
		uint getCount();
		/// <summary>
		/// The index ranges from 0 up to getCount() minus 1.
		/// </summary>
		TRTCScreenCaptureSourceInfo getSourceInfo(uint index);
		void release();
	}
}
namespace ManageLiteAV
{
	public interface IV2TXLiveScreenCaptureSourceList
	{
		uint getCount();
		V2TXLiveScreenCaptureSourceInfo getSourceInfo(uint index);
		void release();
	}
}

namespace ManageLiteAV
{
	public interface ITRTCLogCallback
	{
	    void onLog(string log, TRTCLogLevel level, string module);
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITRTCDeviceInfo
	{
		string getDeviceName();
		string getDevicePID();
		void release();
	}
}

namespace ManageLiteAV
{
	unsafe public interface ITRTCDeviceCollection
	{
	    uint getCount();
	    /// <summary>
	    /// The index ranges from 0 up to getCount() minus 1.
	    /// </summary>
	    string getDeviceName(uint index);
	    string getDevicePID(uint index);
	    void release();
	}
}

namespace ManageLiteAV
{
	public interface ITXDeviceObserver
	{
	    void onDeviceChanged(string deviceId, TXMediaDeviceType type, TXMediaDeviceState state);
	}
}

namespace ManageLiteAV
{
	/// <summary>
    /// 视频帧回调接口
    /// </summary>
    unsafe public interface ITRTCVideoRenderCallback
    {
        void onRenderVideoFrame(string userId, TRTCVideoStreamType streamType, TRTCVideoFrame frame);
    }
}

namespace ManageLiteAV
{
	/// <summary>
    /// 视频前处理回调接口
    /// </summary>
    unsafe public interface ITRTCVideoFrameCallback
    {
        int onProcessVideoFrame(TRTCVideoFrame srcFrame, TRTCVideoFrame dstFrame);
    }
}

namespace ManageLiteAV
{
	public interface ITXMusicPlayObserver
	{
	    void onStart(int id, int errCode);
	    void onPlayProgress(int id, int curPtsMS, int durationMS);
	    void onComplete(int id, int errCode);
	}
}
namespace ManageLiteAV
{
	public interface ITRTCAudioFrameCallback
	{
	    void onCapturedRawAudioFrame(TRTCAudioFrame frame);
	    void onPlayAudioFrame(TRTCAudioFrame frame, string userId);
	    void onMixedPlayAudioFrame(TRTCAudioFrame frame);
	    void onLocalProcessedAudioFrame(TRTCAudioFrame frame);
	}

	public interface V2TXLivePusherObserver
	{
	    void onError(int code, string msg, IntPtr extraInfo);
	    void onWarning(int code, string msg, IntPtr extraInfo);
	    void onCaptureFirstAudioFrame();
	    void onCaptureFirstVideoFrame();
	    void onMicrophoneVolumeUpdate(int volume);
	    void onPushStatusUpdate(V2TXLivePushStatus status, string msg, IntPtr extraInfo);
	    void onSnapshotComplete(byte[] image, int length, int width, int height, V2TXLivePixelFormat format);
	    void onRenderVideoFrame(V2TXLiveVideoFrame videoFrame);
	    void onScreenCaptureStarted();
	    void onScreenCaptureStoped(int reason);
	}

	public interface V2TXLivePlayerObserver
	{
	    void onError(V2TXLivePlayer player, int code, ref string msg, IntPtr extraInfo);
	    void onWarning(V2TXLivePlayer player, int code, ref string msg, IntPtr extraInfo);
	    void onVideoResolutionChanged(V2TXLivePlayer player, int width, int height);
	    void onConnected(V2TXLivePlayer player, IntPtr extraInfo);
	    void onVideoPlaying(V2TXLivePlayer player, bool firstPlay, IntPtr extraInfo);
	    void onAudioPlaying(V2TXLivePlayer player, bool firstPlay, IntPtr extraInfo);
	    void onVideoLoading(V2TXLivePlayer player, IntPtr extraInfo);
	    void onAudioLoading(V2TXLivePlayer player, IntPtr extraInfo);
	    void onPlayoutVolumeUpdate(V2TXLivePlayer player, int volume);
	    void onSnapshotComplete(V2TXLivePlayer player, ref byte[] image, int length, int width, int height, V2TXLivePixelFormat format);
	    void onRenderVideoFrame(V2TXLivePlayer player, ref V2TXLiveVideoFrame videoFrame);
	    void onReceiveSeiMessage(V2TXLivePlayer player, int payloadType, ref byte[] data, uint dataSize);
	}

	public interface V2TXLivePremierObserver
	{
	    void onLog(V2TXLiveLogLevel level, string log);
	    void onCaptureAudioFrame(V2TXLiveAudioFrame frame);
	}

	public class V2TXLiveScreenCaptureSourceInfo
	{
	    public IntPtr sourceId;
	    public string sourceName;
	    public bool isMinimizeWindow;
	    public bool isMainScreen;
	}
}
namespace ManageLiteAV
{
	public enum TRTCAppScene
	{
		/// <summary>
		/// No explicit values are given, so members count from 0 in the order listed: VideoCall is
		/// 0 and VoiceChatRoom is 3.
		/// </summary>
		TRTCAppSceneVideoCall ,
		TRTCAppSceneLIVE ,
		TRTCAppSceneAudioCall ,
		TRTCAppSceneVoiceChatRoom
	}
}
namespace ManageLiteAV
{
	public enum TRTCRoleType
	{
		/// <summary>
		/// Role values start at 20, so TRTCRoleAudience is 21. The numbers must stay in step with
		/// the native SDK.
		/// </summary>
		TRTCRoleAnchor=20 ,//主持人
		TRTCRoleAudience//观众
	}
}
namespace ManageLiteAV
{
	public enum TRTCQosControlMode
	{
		TRTCQosControlModeClient ,
		TRTCQosControlModeServer
	}
}
namespace ManageLiteAV
{
	public enum TRTCScreenCaptureSourceType
	{
		/// <summary>
		/// Unknown is -1, so Window is 0, Screen is 1 and Custom is 2.
		/// </summary>
		TRTCScreenCaptureSourceTypeUnknown=-1,
		TRTCScreenCaptureSourceTypeWindow ,
		TRTCScreenCaptureSourceTypeScreen ,
		TRTCAVScreenCaptureSourceTypeCustom
	}
}
namespace ManageLiteAV
{
	public enum TRTCVideoBufferType
	{
		TRTCVideoBufferType_Unknown=0 ,//未知
		TRTCVideoBufferType_Buffer=1 ,//CPU Buffer （i420）
		/// <summary>
		/// Texture is 3, not 2. The gap is kept as listed.
		/// </summary>
		TRTCVideoBufferType_Texture=3//GPU Texture
	}
}
namespace ManageLiteAV
{
	public enum TRTCVideoFillMode
	{
		TRTCVideoFillMode_Fill ,
		TRTCVideoFillMode_Fit
	}
}
namespace ManageLiteAV
{
	public enum TRTCVideoMirrorType
	{
		/// <summary>
		/// Mirror values start at 1, not 0. The default value of an enum field, 0, matches no
		/// member.
		/// </summary>
		TRTCVideoMirrorType_Enable=1,//镜像
		TRTCVideoMirrorType_Disable=2 ,//非镜像
	}
}
namespace ManageLiteAV
{
	public enum TRTCVideoPixelFormat
	{
		TRTCVideoPixelFormat_Unknown=0,//未知
		TRTCVideoPixelFormat_I420 =1,//YUVI420 is CPU Buffer
		TRTCVideoPixelFormat_Texture_2D =2,//GPU textuture 2D
		/// <summary>
		/// BGRA32 is 3 and RGBA32 is 5. There is no member for 4.
		/// </summary>
		TRTCVideoPixelFormat_BGRA32 =3,
		TRTCVideoPixelFormat_RGBA32 =5,
	}
}
namespace ManageLiteAV
{
	public enum TRTCAudioFrameFormat
	{
		TRTCAudioFrameFormatNone ,
		TRTCAudioFrameFormatPCM
	}
}
namespace ManageLiteAV
{
	public enum TRTCDeviceState
	{
		/// <summary>
		/// Add is 0, Remove is 1 and Active is 2.
		/// </summary>
		TXMediaDeviceStateAdd,			/// 新增设备
		TXMediaDeviceStateRemove,		/// 移除设备
		TXMediaDeviceStateActive,		/// 用户自行恢复使用（移动端可监听此事件，PC端不用处理，这是因为PC端的设备错误都会弹出对话框等待用户处理）
	}
}
namespace ManageLiteAV
{
	public enum TRTCMixInputType
	{
		TRTCMixInputTypeUndefined=0 ,
		TRTCMixInputTypeAudioVideo=1 ,//承载原始的音频和视频
		TRTCMixInputTypePureVideo=2 ,//只承载原始的视频（没有声音）
		TRTCMixInputTypePureAudio=3 ,//只承载原始的音频（没有图像）
	}
}
namespace ManageLiteAV
{
	public enum TRTCBeautyStyle//美颜风格
	{
		TRTCBeautyStyleSmooth,
		TRTCBeautyStyleNature
	}
}
namespace ManageLiteAV
{
	public enum TRTCAVStatusType //远端视频状态
	{
		/// <summary>
		/// Stopped is 0, Playing is 1 and Loading is 2.
		/// </summary>
		TRTCAVStatusStopped,
		TRTCAVStatusPlaying,
		TRTCAVStatusLoading,
	}
}
namespace ManageLiteAV
{
	public enum TRTCAudioRecordingContent
	{
		TRTCAudioRecordingContentAll,	//本地录制和远端录制都录制
		TRTCAudioRecordingContentLocal,	//只录制本地声音
		TRTCAudioRecordingContentRemote	//只录制远端声音
	}
}
namespace ManageLiteAV
{
	public enum TRTCAudioQuality
	{
		/// <summary>
		/// Speech is 1, so Default is 2 and Music is 3.
		/// </summary>
		TRTCAudioQualitySpeech=1,///流畅：从多个选项中选择，用于语音通话为主的场景，指定该档位后，SDK会选择延迟更低，更流畅的方案
		TRTCAudioQualityDefault,
		TRTCAudioQualityMusic///音乐：从多个选项中选择，用于需要高保真传输音乐的场景，指定该档位后， SDK会选择存粹的高音质方案，但该方案可能导致更高的延迟和能耗
	}
}
namespace ManageLiteAV
{
	public enum TRTCSnapshotSourceType
	{
		TRTCSnapshotSourceTypeStream, ///快照来源于视频流
		TRTCSnapshotSourceTypeView ///快照来源于渲染view
	}
}
namespace ManageLiteAV
{
	public enum TRTCTranscodingConfigMode
	{
		TRTCTranscodingConfigMode_Unknown=0,//未知
		TRTCTranscodingConfigMode_Manual=1 ,//手动（手动设置每一路子画面，需要设置所有参数，如果设置不完整，可能会出现错误）
		/// <summary>
		/// PresetLayout follows PureAudio, so it is 3 and ScreenSharing is 4.
		/// </summary>
		TRTCTranscodingConfigMode_Template_PureAudio=2,//纯音频
		TRTCTranscodingConfigMode_Template_PresetLayout,//视频画面
		TRTCTranscodingConfigMode_Template_ScreenSharing//屏幕分享
	}
}

namespace ManageLiteAV
{
	public enum TRTCVideoQosPreference
	{
		/// <summary>
		/// Smooth is 1, so Clear is 2.
		/// </summary>
		TRTCVideoQosPreferenceSmooth=1 ,///流畅优先，遇到弱网是保流畅的方案，画质会变差
		TRTCVideoQosPreferenceClear//清晰优先  遇到弱网是保清晰的方案，流畅性会变差
	}
}
namespace ManageLiteAV
{
	public enum TRTCPublishMode//推流模式
	{
		TRTCPublishModeUnknown=0 ,//未知
		TRTCPublishBigStreamToCdn=1 ,//主路画面
		TRTCPublishSubStreamToCdn=2 ,//辅路画面
		TRTCPublishMixStreamToCdn=3 ,//主路+辅路的混合画面
		/// <summary>
		/// The mixed picture goes to the room whose number is the original room number plus
		/// 100000000. For example, room 1234 becomes room 100001234.
		/// </summary>
		TRTCPublishMixStreamToRoom=4 ,//主路+辅路的混合画面发布到TRTC房间编号为"原房间号 + 100000000"的虚拟房间
	}
}
namespace ManageLiteAV
{
	public enum TRTCLocalRecordType{
		/// <summary>
		/// Audio is 0, Video is 1 and Both is 2.
		/// </summary>
		TRTCLocalRecordType_Audio=0,
		TRTCLocalRecordType_Video=1,
		TRTCLocalRecordType_Both=2,
	}
}
namespace ManageLiteAV
{
	public enum TXLiteAVError { ERR_NULL = 0, ERR_CAMERA_START_FAIL = -1301, ERR_MIC_START_FAIL = -1302, ERR_CAMERA_OCCUPY = -1303, ERR_SPEAKER_START_FAIL = -1304, ERR_ENTER_ROOM_PARAM_NULL = -3300 }
	public enum TXLiteAVWarning { WARNING_NULL = 0 }
	public enum TRTCVideoStreamType { TRTCVideoStreamTypeBig = 0, TRTCVideoStreamTypeSmall = 1, TRTCVideoStreamTypeSub = 2 }
	/// <summary>
	/// kLogLevelNone is the older name of TRTCLogLevelNone.
	/// </summary>
	public enum TRTCLogLevel { TRTCLogLevelVerbose = 0, TRTCLogLevelDebug, TRTCLogLevelInfo, TRTCLogLevelWarn, TRTCLogLevelError, TRTCLogLevelFatal, TRTCLogLevelNone, kLogLevelNone = TRTCLogLevelNone }
	public enum TRTCQuality { TRTCQuality_Unknown = 0, TRTCQuality_Excellent, TRTCQuality_Good, TRTCQuality_Poor, TRTCQuality_Bad, TRTCQuality_Vbad, TRTCQuality_Down }
	public enum TRTCVideoRotation { TRTCVideoRotation0 = 0, TRTCVideoRotation90 = 1, TRTCVideoRotation180 = 2, TRTCVideoRotation270 = 3 }
	public enum TRTCVideoResolution { TRTCVideoResolution_320_240 = 0, TRTCVideoResolution_640_360, TRTCVideoResolution_640_480, TRTCVideoResolution_960_540, TRTCVideoResolution_1280_720, TRTCVideoResolution_1920_1080 }
	public enum TRTCVideoResolutionMode { TRTCVideoResolutionModeLandscape = 0, TRTCVideoResolutionModePortrait = 1 }
	public enum TRTCAVStatusChangeReason { TRTCAVStatusChangeReasonInternal = 0, TRTCAVStatusChangeReasonBufferingBegin, TRTCAVStatusChangeReasonBufferingEnd, TRTCAVStatusChangeReasonLocalStarted, TRTCAVStatusChangeReasonLocalStopped, TRTCAVStatusChangeReasonRemoteStarted, TRTCAVStatusChangeReasonRemoteStopped }
	public enum TXMediaDeviceType { TXMediaDeviceTypeUnknown = -1, TXMediaDeviceTypeMic = 0, TXMediaDeviceTypeSpeaker = 1, TXMediaDeviceTypeCamera = 2 }
	/// <summary>
	/// The older name of TXMediaDeviceType.
	/// </summary>
	public enum TRTCDeviceType { TXMediaDeviceTypeUnknown = -1, TXMediaDeviceTypeMic = 0, TXMediaDeviceTypeSpeaker = 1, TXMediaDeviceTypeCamera = 2 }
	public enum TXMediaDeviceState { TXMediaDeviceStateAdd = 0, TXMediaDeviceStateRemove = 1, TXMediaDeviceStateActive = 2 }
	public enum TXLiteAVLocalRecordError { TXLiteAVLocalRecordError_Unknown = -1 }
	public enum TXCameraCaptureMode { TXCameraResolutionStrategyAuto = 0, TXCameraResolutionStrategyPerformance, TXCameraResolutionStrategyHighQuality, TXCameraCaptureManual }
	public enum V2TXLiveImageType { V2TXLiveImageTypeFile = 0, V2TXLiveImageTypeBGRA32, V2TXLiveImageTypeRGBA32 }
	public enum V2TXLiveVideoResolution { V2TXLiveVideoResolution320x240 = 0, V2TXLiveVideoResolution640x360, V2TXLiveVideoResolution960x540, V2TXLiveVideoResolution1280x720, V2TXLiveVideoResolution1920x1080 }
	public enum V2TXLiveVideoResolutionMode { V2TXLiveVideoResolutionModeLandscape = 0, V2TXLiveVideoResolutionModePortrait }
	public enum V2TXLivePixelFormat { V2TXLivePixelFormatUnknown = 0, V2TXLivePixelFormatI420, V2TXLivePixelFormatTexture2D, V2TXLivePixelFormatBGRA32 }
	public enum V2TXLiveBufferType { V2TXLiveBufferTypeUnknown = 0, V2TXLiveBufferTypeByteBuffer, V2TXLiveBufferTypeByteArray, V2TXLiveBufferTypeTexture }
	public enum V2TXLiveRotation { V2TXLiveRotation0 = 0, V2TXLiveRotation90, V2TXLiveRotation180, V2TXLiveRotation270 }
	public enum V2TXLiveLogLevel { V2TXLiveLogLevelAll = 0, V2TXLiveLogLevelDebug, V2TXLiveLogLevelInfo, V2TXLiveLogLevelWarning, V2TXLiveLogLevelError, V2TXLiveLogLevelFatal, V2TXLiveLogLevelNULL }
	public enum V2TXLiveMode { TXLiveMode_RTMP = 0, TXLiveMode_RTC }
	public enum V2TXLivePushStatus { V2TXLivePushStatusDisconnected = 0, V2TXLivePushStatusConnecting, V2TXLivePushStatusConnectSuccess, V2TXLivePushStatusReconnecting }
}
