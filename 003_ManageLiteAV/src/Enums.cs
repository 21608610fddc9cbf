/*
 * Declares the value sets that the LiteAV wrapper's calls and callbacks use: room scenes and
 * roles, video and audio formats, devices, quality, publishing, logging, and the V2TXLive pusher
 * and player. Many members take implicit values, one more than the member before them, so the
 * explicit starting values and the gaps decide each number. Some types repeat the same names and
 * numbers. Other TRTC and V2TXLive types look alike but do not line up, which matters whenever a
 * value is converted by number.
 */
namespace ManageLiteAV
{
	public enum TRTCAppScene
	{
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
		TRTCRoleAnchor=20 ,//主持人
		/// <summary>
		/// Takes 21, one past the explicit 20 of TRTCRoleAnchor, so the two roles are 20 and 21
		/// rather than 0 and 1.
		/// </summary>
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
		/// The members after it count on from -1, so Window is 0, Screen is 1 and the custom source
		/// is 2.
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
		/// Value 2 is skipped, so casting 2 to TRTCVideoBufferType gives a value that matches no
		/// member.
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
		/// Numbering starts at 1, so default(TRTCVideoMirrorType), which is 0, is not a named
		/// value, and a field of this type left unset holds that unnamed 0.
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
		TRTCVideoPixelFormat_BGRA32 =3,
		/// <summary>
		/// The value 4 is unused; only 0, 1, 2, 3 and 5 are named.
		/// </summary>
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
		TRTCAudioQualitySpeech=1,///流畅：从多个选项中选择，用于语音通话为主的场景，指定该档位后，SDK会选择延迟更低，更流畅的方案
		/// <summary>
		/// Takes 2, between the explicit Speech = 1 and Music, which takes 3; 0 has no name here.
		/// </summary>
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
		TRTCTranscodingConfigMode_Template_PureAudio=2,//纯音频
		/// <summary>
		/// PresetLayout and ScreenSharing continue from the explicit 2 as 3 and 4.
		/// </summary>
		TRTCTranscodingConfigMode_Template_PresetLayout,//视频画面
		TRTCTranscodingConfigMode_Template_ScreenSharing//屏幕分享
	}
}

namespace ManageLiteAV
{
	public enum TRTCVideoQosPreference
	{
		TRTCVideoQosPreferenceSmooth=1 ,///流畅优先，遇到弱网是保流畅的方案，画质会变差
		/// <summary>
		/// Takes 2, one past the explicit Smooth = 1.
		/// </summary>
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
		TRTCPublishMixStreamToRoom=4 ,//主路+辅路的混合画面发布到TRTC房间编号为"原房间号 + 100000000"的虚拟房间
	}
}
namespace ManageLiteAV
{
	public enum TRTCLocalRecordType{
		TRTCLocalRecordType_Audio=0,
		TRTCLocalRecordType_Video=1,
		TRTCLocalRecordType_Both=2,
	}
}
namespace ManageLiteAV
{
	/// <summary>
	/// Only ERR_NULL is zero and every other code named here is negative; casting a code that is
	/// not listed gives an unnamed value, not an exception.
	/// </summary>
	public enum TXLiteAVError { ERR_NULL = 0, ERR_CAMERA_START_FAIL = -1301, ERR_MIC_START_FAIL = -1302, ERR_CAMERA_OCCUPY = -1303, ERR_SPEAKER_START_FAIL = -1304, ERR_ENTER_ROOM_PARAM_NULL = -3300 }
	public enum TXLiteAVWarning { WARNING_NULL = 0 }
	public enum TRTCVideoStreamType { TRTCVideoStreamTypeBig = 0, TRTCVideoStreamTypeSmall = 1, TRTCVideoStreamTypeSub = 2 }
	/// <summary>
	/// kLogLevelNone is the older name of TRTCLogLevelNone.
	/// </summary>
	public enum TRTCLogLevel { TRTCLogLevelVerbose = 0, TRTCLogLevelDebug, TRTCLogLevelInfo, TRTCLogLevelWarn, TRTCLogLevelError, TRTCLogLevelFatal, TRTCLogLevelNone, kLogLevelNone = TRTCLogLevelNone }
	public enum TRTCQuality { TRTCQuality_Unknown = 0, TRTCQuality_Excellent, TRTCQuality_Good, TRTCQuality_Poor, TRTCQuality_Bad, TRTCQuality_Vbad, TRTCQuality_Down }
	/// <summary>
	/// Each step is a quarter turn, so the value times 90 gives the degrees: TRTCVideoRotation180
	/// is 2, and 2 × 90 = 180.
	/// </summary>
	public enum TRTCVideoRotation { TRTCVideoRotation0 = 0, TRTCVideoRotation90 = 1, TRTCVideoRotation180 = 2, TRTCVideoRotation270 = 3 }
	/// <summary>
	/// The implicit values run from 0 to 5 in the order listed, so TRTCVideoResolution_1280_720 is
	/// 4.
	/// </summary>
	public enum TRTCVideoResolution { TRTCVideoResolution_320_240 = 0, TRTCVideoResolution_640_360, TRTCVideoResolution_640_480, TRTCVideoResolution_960_540, TRTCVideoResolution_1280_720, TRTCVideoResolution_1920_1080 }
	public enum TRTCVideoResolutionMode { TRTCVideoResolutionModeLandscape = 0, TRTCVideoResolutionModePortrait = 1 }
	public enum TRTCAVStatusChangeReason { TRTCAVStatusChangeReasonInternal = 0, TRTCAVStatusChangeReasonBufferingBegin, TRTCAVStatusChangeReasonBufferingEnd, TRTCAVStatusChangeReasonLocalStarted, TRTCAVStatusChangeReasonLocalStopped, TRTCAVStatusChangeReasonRemoteStarted, TRTCAVStatusChangeReasonRemoteStopped }
	public enum TXMediaDeviceType { TXMediaDeviceTypeUnknown = -1, TXMediaDeviceTypeMic = 0, TXMediaDeviceTypeSpeaker = 1, TXMediaDeviceTypeCamera = 2 }
	/// <summary>
	/// The older name of TXMediaDeviceType.
	/// </summary>
	public enum TRTCDeviceType { TXMediaDeviceTypeUnknown = -1, TXMediaDeviceTypeMic = 0, TXMediaDeviceTypeSpeaker = 1, TXMediaDeviceTypeCamera = 2 }
	/// <summary>
	/// Same names and numbers as TRTCDeviceState (Add 0, Remove 1, Active 2), so a cast between the
	/// two keeps the meaning.
	/// </summary>
	public enum TXMediaDeviceState { TXMediaDeviceStateAdd = 0, TXMediaDeviceStateRemove = 1, TXMediaDeviceStateActive = 2 }
	public enum TXLiteAVLocalRecordError { TXLiteAVLocalRecordError_Unknown = -1 }
	/// <summary>
	/// Implicit values: Performance is 1, HighQuality is 2 and Manual is 3.
	/// </summary>
	public enum TXCameraCaptureMode { TXCameraResolutionStrategyAuto = 0, TXCameraResolutionStrategyPerformance, TXCameraResolutionStrategyHighQuality, TXCameraCaptureManual }
	public enum V2TXLiveImageType { V2TXLiveImageTypeFile = 0, V2TXLiveImageTypeBGRA32, V2TXLiveImageTypeRGBA32 }
	/// <summary>
	/// Has no 640x480 entry, so from 960x540 on its numbers are one lower than those of
	/// TRTCVideoResolution: 960x540 is 2 here and 3 there. Convert between the two by member, not
	/// by number.
	/// </summary>
	public enum V2TXLiveVideoResolution { V2TXLiveVideoResolution320x240 = 0, V2TXLiveVideoResolution640x360, V2TXLiveVideoResolution960x540, V2TXLiveVideoResolution1280x720, V2TXLiveVideoResolution1920x1080 }
	public enum V2TXLiveVideoResolutionMode { V2TXLiveVideoResolutionModeLandscape = 0, V2TXLiveVideoResolutionModePortrait }
	/// <summary>
	/// Matches TRTCVideoPixelFormat for the values 0 to 3; TRTCVideoPixelFormat_RGBA32, which is 5,
	/// has no counterpart here.
	/// </summary>
	public enum V2TXLivePixelFormat { V2TXLivePixelFormatUnknown = 0, V2TXLivePixelFormatI420, V2TXLivePixelFormatTexture2D, V2TXLivePixelFormatBGRA32 }
	public enum V2TXLiveBufferType { V2TXLiveBufferTypeUnknown = 0, V2TXLiveBufferTypeByteBuffer, V2TXLiveBufferTypeByteArray, V2TXLiveBufferTypeTexture }
	public enum V2TXLiveRotation { V2TXLiveRotation0 = 0, V2TXLiveRotation90, V2TXLiveRotation180, V2TXLiveRotation270 }
	/// <summary>
	/// Counts from 0 to 6 like TRTCLogLevel, so the two line up position by position, with
	/// V2TXLiveLogLevelNULL at 6.
	/// </summary>
	public enum V2TXLiveLogLevel { V2TXLiveLogLevelAll = 0, V2TXLiveLogLevelDebug, V2TXLiveLogLevelInfo, V2TXLiveLogLevelWarning, V2TXLiveLogLevelError, V2TXLiveLogLevelFatal, V2TXLiveLogLevelNULL }
	public enum V2TXLiveMode { TXLiveMode_RTMP = 0, TXLiveMode_RTC }
	public enum V2TXLivePushStatus { V2TXLivePushStatusDisconnected = 0, V2TXLivePushStatusConnecting, V2TXLivePushStatusConnectSuccess, V2TXLivePushStatusReconnecting }
}
