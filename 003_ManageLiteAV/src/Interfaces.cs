/*
 * Declares the observer interfaces whose methods carry events for rooms, users, streams, devices,
 * network quality, publishing, local recording, screen capture, snapshots, video and audio frames,
 * music playback and logging. It also declares the data holders and lists for screen-capture
 * sources and devices. A class that takes one of these interfaces must supply every member,
 * including the obsolete ones at the end of ITRTCCloudCallback. Each array parameter comes with a
 * separate count or size argument, and many events carry an IntPtr for extra data that these
 * declarations leave untyped. The list types pair a count with access by uint index and a
 * release() method.
 */
using System;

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
	    void onNetworkQuality(TRTCQualityInfo localQuality, TRTCQualityInfo[] remoteQuality, uint remoteQualityCount);
	    void onStatistics(TRTCStatistics statis);
	    void onConnectionLost();
	    void onTryToReconnect();
	    void onConnectionRecovery();
	    void onSpeedTest(TRTCSpeedTestResult currentResult, uint finishedCount, uint totalCount);
	    void onSpeedTestResult(TRTCSpeedTestResult result);
	    void onCameraDidReady();
	    void onMicDidReady();
	    void onUserVoiceVolume(TRTCVolumeInfo[] userVolumes, uint userVolumesCount, uint totalVolume);
	    /// <summary>
	    /// Takes a TRTCDeviceState, while ITXDeviceObserver.onDeviceChanged takes a
	    /// TXMediaDeviceState. Both use Add 0, Remove 1 and Active 2, so one handler can cast
	    /// between them.
	    /// </summary>
	    void onDeviceChange(string deviceId, TXMediaDeviceType type, TRTCDeviceState state);
	    void onAudioDeviceCaptureVolumeChanged(uint volume, bool muted);
		void onAudioDevicePlayoutVolumeChanged(uint volume, bool muted);
		void onTestMicVolume(uint volume);
		void onTestSpeakerVolume(uint volume);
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
	    /// For BGRA32 and RGBA32 each pixel takes 4 bytes, so a 640x360 snapshot without row
	    /// padding is 640 × 360 × 4 = 921,600 bytes.
	    /// </summary>
	    void onSnapshotComplete(string userId, TRTCVideoStreamType type, byte[] data, uint length, uint width, uint height, TRTCVideoPixelFormat format);

		#region 不推荐使用的接口
	    /// <summary>
	    /// Obsolete without the error flag: calling these only gives compiler warnings, and an
	    /// implementer must still provide all six.
	    /// </summary>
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
	/// <summary>
	/// Describes one capture source as ITRTCScreenCaptureSourceList.getSourceInfo returns it. Its
	/// type can be TRTCScreenCaptureSourceTypeUnknown (-1), and the thumbnail and icon arrive as
	/// BGRA image buffers.
	/// </summary>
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
		TRTCScreenCaptureSourceInfo getSourceInfo(uint index);
		void release();
	}
}
namespace ManageLiteAV
{
	/// <summary>
	/// Its V2TXLiveScreenCaptureSourceInfo has no type and no thumbnail or icon buffers, and it
	/// spells the window flag isMinimizeWindow where the TRTC class uses isMinmizeWindow. Code that
	/// copies between the two must map the fields by hand.
	/// </summary>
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
	/// <summary>
	/// ITRTCDeviceInfo describes a single device; this collection instead reads names and PIDs by
	/// index, so one object answers for every device it counts.
	/// </summary>
	unsafe public interface ITRTCDeviceCollection
	{
	    uint getCount();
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
	    /// <summary>
	    /// The id matches the onStart and onComplete events of the same music. Progress is curPtsMS
	    /// / durationMS, so 30000 of 120000 gives 25%; guard a durationMS of 0 before dividing.
	    /// </summary>
	    void onPlayProgress(int id, int curPtsMS, int durationMS);
	    void onComplete(int id, int errCode);
	}
}
namespace ManageLiteAV
{
	/// <summary>
	/// Four points on the audio path, each handed a TRTCAudioFrame; only onPlayAudioFrame also
	/// names the user whose audio it is.
	/// </summary>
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

	/// <summary>
	/// Each method receives the V2TXLivePlayer it concerns as its first argument, so one observer
	/// can serve several players. The ref parameters let the handler replace the reference the
	/// caller sees.
	/// </summary>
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
	    /// <summary>
	    /// Receives the image by ref, unlike the pusher's onSnapshotComplete, which takes its
	    /// byte[] by value.
	    /// </summary>
	    void onSnapshotComplete(V2TXLivePlayer player, ref byte[] image, int length, int width, int height, V2TXLivePixelFormat format);
	    void onRenderVideoFrame(V2TXLivePlayer player, ref V2TXLiveVideoFrame videoFrame);
	    void onReceiveSeiMessage(V2TXLivePlayer player, int payloadType, ref byte[] data, uint dataSize);
	}

	/// <summary>
	/// Its events belong to no single pusher or player: log lines with their level, and captured
	/// audio frames.
	/// </summary>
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
